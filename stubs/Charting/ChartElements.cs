// Stand-in for Microsoft's System.Windows.Forms.DataVisualization charting, which Mono ships only as NotImplemented
// shells: the chart elements (areas, axes, series, points) with the members the program's Data Charts window uses.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only the line type exists in this stub, while the library's enumeration also has column,
    /// bar, pie, area and many other chart types.
    /// </summary>
    public enum SeriesChartType { Line }
    public enum MarkerStyle { None, Circle }
    public enum ChartValueType { Auto, Double, DateTime }
    public enum TextOrientation { Auto, Horizontal, Rotated270 }

    public class Grid
    {
        public double Interval { get; set; }            // 0 or NaN: automatic
        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark : Grid { }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; } = Color.White;
        public Color ButtonColor { get; set; } = Color.LightGray;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }   // selecting a range with the mouse zooms to it
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
    }

    public class SmartLabelStyle
    {
        public double MaxMovingDistance { get; set; } = 30;
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public Color LineColor { get; set; } = Color.Black;
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public TextOrientation TextOrientation { get; set; }     // of the title
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public double Minimum { get; set; } = double.NaN;        // NaN: from the points
        public double Maximum { get; set; } = double.NaN;
        /// <summary>
        /// This stub keeps the zoomed range in these internal fields, whereas the library exposes
        /// it through the axis's public ScaleView property, which has zoom and reset methods.
        /// </summary>
        internal double ViewMin = double.NaN, ViewMax = double.NaN; // zoomed range (NaN: not zoomed)
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; } = Color.Empty;
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double[] yValues) { XValue = xValue; YValues = yValues; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series m_Series;
        internal DataPointCollection(Series series) { m_Series = series; }

        public int AddXY(double xValue, params double[] yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        // a DateTime is kept as its OLE Automation date, as the real control does
        public int AddXY(object xValue, params object[] yValue)
        {
            double[] y = new double[yValue.Length];
            for (int i = 0; i < y.Length; i++)
                y[i] = ToDouble(yValue[i]);
            return AddXY(ToDouble(xValue), y);
        }

        static double ToDouble(object v)
        {
            return (v is DateTime) ? ((DateTime)v).ToOADate() : Convert.ToDouble(v);
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); m_Series.Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); m_Series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); m_Series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); m_Series.Changed(); }
    }

    public class Series
    {
        internal Chart Chart;
        public Series() { Points = new DataPointCollection(this); }
        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public bool IsXValueIndexed { get; set; }        // X positions are 1, 2, 3...; the axis labels show the X values
        public Color MarkerColor { get; set; } = Color.Empty;
        public MarkerStyle MarkerStyle { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCollection Points { get; }

        internal void Changed()
        {
            if (Chart != null)
                Chart.Invalidate();
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        readonly Chart m_Chart;
        internal ChartAreaCollection(Chart chart) { m_Chart = chart; }
        protected override void InsertItem(int index, ChartArea item) { base.InsertItem(index, item); m_Chart.Invalidate(); }
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly Chart m_Chart;
        internal SeriesCollection(Chart chart) { m_Chart = chart; }
        protected override void InsertItem(int index, Series item) { item.Chart = m_Chart; base.InsertItem(index, item); m_Chart.Invalidate(); }
    }
}
