// Stand-in for Microsoft's System.Windows.Forms.DataVisualization charting, which Mono ships only as NotImplemented
// shells: the Chart control. It paints the series of its first chart area as lines with markers over axes scaled from
// Minimum/Maximum or from the points, with grid lines, tick marks, formatted labels and titles; a range selected with
// the mouse (CursorX/CursorY.IsUserSelectionEnabled) zooms in, the button at the plot's top left corner zooms out.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        static readonly Font LabelFont = new Font("Microsoft Sans Serif", 8F);
        /// <summary>
        /// This stub draws every series in this one colour and reads no series colour, unlike the
        /// library, which gives each series its own palette colour.
        /// </summary>
        static readonly Color SeriesColor = Color.FromArgb(65, 140, 240);   // first colour of the default palette
        const int MarkerSize = 5, TickSize = 5, Gap = 4;

        bool m_Initializing;
        Rectangle m_Plot, m_ResetButton;
        double m_XMin, m_XMax, m_YMin, m_YMax;          // ranges of the last paint
        bool m_Selecting;
        Point m_SelStart;
        Rectangle m_Selection;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }

        public void BeginInit() { m_Initializing = true; }
        public void EndInit() { m_Initializing = false; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Initializing || ChartAreas.Count == 0)
                return;
            Graphics g = e.Graphics;
            // Only the first chart area is laid out and drawn here. The library draws every area
            // in ChartAreas, so series assigned to other areas never appear in this stub.
            ChartArea area = ChartAreas[0];
            List<Series> series = new List<Series>();
            foreach (Series s in Series)
                if (s.ChartArea == area.Name || s.ChartArea == "")
                    series.Add(s);
            Series first = series.Count > 0 ? series[0] : null;
            bool indexed = first != null && first.IsXValueIndexed;

            List<double> xs = new List<double>(), ys = new List<double>();
            foreach (Series s in series)
                for (int i = 0; i < s.Points.Count; i++)
                {
                    xs.Add(indexed ? i + 1 : s.Points[i].XValue);
                    ys.Add(s.Points[i].YValues[0]);
                }

            // layout: titles and labels outside the plot, then the scales that fit it
            int labelH = (int)Math.Ceiling(g.MeasureString("0", LabelFont).Height);
            int xTitleH = string.IsNullOrEmpty(area.AxisX.Title) ? 0 : (int)Math.Ceiling(g.MeasureString(area.AxisX.Title, area.AxisX.TitleFont).Height);
            int yTitleH = string.IsNullOrEmpty(area.AxisY.Title) ? 0 : (int)Math.Ceiling(g.MeasureString(area.AxisY.Title, area.AxisY.TitleFont).Height);
            int top = Gap + labelH / 2, bottom = Height - Gap - xTitleH - labelH - TickSize;
            double yStep;
            Scale(area.AxisY, ys, Math.Max(1, bottom - top) / 40, false, out m_YMin, out m_YMax, out yStep);
            int yLabelW = 0;
            foreach (double v in Ticks(m_YMin, m_YMax, yStep))
                yLabelW = Math.Max(yLabelW, (int)Math.Ceiling(g.MeasureString(Label(v, first, false, area.AxisY), LabelFont).Width));
            string sample = first != null && first.Points.Count > 0 ? Label(indexed ? 1 : xs[0], first, true, area.AxisX) : "0000.0";
            int xLabelW = (int)Math.Ceiling(g.MeasureString(sample, LabelFont).Width) + 20;
            int left = Gap + yTitleH + yLabelW + TickSize, right = Width - Gap - xLabelW / 2;
            double xStep;
            Scale(area.AxisX, xs, Math.Max(1, right - left) / xLabelW, indexed, out m_XMin, out m_XMax, out xStep);
            m_Plot = new Rectangle(left, top, Math.Max(1, right - left), Math.Max(1, bottom - top));

            if (area.BackColor != Color.Empty)
                using (Brush b = new SolidBrush(area.BackColor))
                    g.FillRectangle(b, m_Plot);
            using (Pen grid = new Pen(area.AxisX.MajorGrid.LineColor), tick = new Pen(area.AxisX.MajorTickMark.LineColor))
            {
                foreach (double v in Ticks(m_XMin, m_XMax, xStep))
                {
                    float x = MapX(v);
                    g.DrawLine(grid, x, m_Plot.Top, x, m_Plot.Bottom);
                    string text = Label(v, first, true, area.AxisX);
                    SizeF size = g.MeasureString(text, LabelFont);
                    g.DrawString(text, LabelFont, Brushes.Black, x - size.Width / 2, m_Plot.Bottom + TickSize);
                }
                foreach (double v in Ticks(m_XMin, m_XMax, area.AxisX.MajorTickMark.Interval > 0 ? area.AxisX.MajorTickMark.Interval : xStep))
                    g.DrawLine(tick, MapX(v), m_Plot.Bottom, MapX(v), m_Plot.Bottom + TickSize);
            }
            using (Pen grid = new Pen(area.AxisY.MajorGrid.LineColor), tick = new Pen(area.AxisY.MajorTickMark.LineColor))
            {
                foreach (double v in Ticks(m_YMin, m_YMax, yStep))
                {
                    float y = MapY(v);
                    g.DrawLine(grid, m_Plot.Left, y, m_Plot.Right, y);
                    string text = Label(v, first, false, area.AxisY);
                    SizeF size = g.MeasureString(text, LabelFont);
                    g.DrawString(text, LabelFont, Brushes.Black, m_Plot.Left - TickSize - size.Width, y - size.Height / 2);
                }
                foreach (double v in Ticks(m_YMin, m_YMax, area.AxisY.MajorTickMark.Interval > 0 ? area.AxisY.MajorTickMark.Interval : yStep))
                    g.DrawLine(tick, m_Plot.Left - TickSize, MapY(v), m_Plot.Left, MapY(v));
            }
            using (Pen p = new Pen(area.AxisX.LineColor))
                g.DrawLine(p, m_Plot.Left, m_Plot.Bottom, m_Plot.Right, m_Plot.Bottom);
            using (Pen p = new Pen(area.AxisY.LineColor))
                g.DrawLine(p, m_Plot.Left, m_Plot.Top, m_Plot.Left, m_Plot.Bottom);
            DrawTitle(g, area.AxisX, false, new RectangleF(m_Plot.Left, Height - Gap - xTitleH, m_Plot.Width, xTitleH));
            DrawTitle(g, area.AxisY, true, new RectangleF(Gap, m_Plot.Top, yTitleH, m_Plot.Height));

            // the series, clipped to the plot
            g.SetClip(m_Plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Each series becomes a polyline whatever its chart type, unlike the library, which
            // draws according to ChartType; a series with one point gets no line.
            foreach (Series s in series)
            {
                int n = s.Points.Count;
                PointF[] pts = new PointF[n];
                for (int i = 0; i < n; i++)
                    pts[i] = new PointF(MapX(indexed ? i + 1 : s.Points[i].XValue), MapY(s.Points[i].YValues[0]));
                if (n > 1)
                    using (Pen p = new Pen(SeriesColor))
                        g.DrawLines(p, pts);
                // Only Circle markers are painted. In this stub any other MarkerStyle draws no
                // markers, whereas the library also draws squares, diamonds, triangles, crosses
                // and stars.
                if (s.MarkerStyle == MarkerStyle.Circle)
                    using (Brush b = new SolidBrush(s.MarkerColor != Color.Empty ? s.MarkerColor : SeriesColor))
                        foreach (PointF pt in pts)
                            g.FillEllipse(b, pt.X - MarkerSize / 2f, pt.Y - MarkerSize / 2f, MarkerSize, MarkerSize);
            }
            g.SmoothingMode = SmoothingMode.None;
            if (m_Selecting)
                using (Brush b = new SolidBrush(Color.FromArgb(80, Color.Gray)))
                    g.FillRectangle(b, m_Selection);
            g.ResetClip();

            // zoomed: the reset button, in the scroll bar's colours
            m_ResetButton = Rectangle.Empty;
            if (!double.IsNaN(area.AxisX.ViewMin) || !double.IsNaN(area.AxisY.ViewMin))
            {
                AxisScrollBar sb = area.AxisX.ScrollBar;
                // The library puts its zoom-reset button on the axis scroll bar. This stub draws
                // it inside the plot, and one click clears the views of both axes.
                m_ResetButton = new Rectangle(m_Plot.Left + 1, m_Plot.Top + 1, 14, 14);
                using (Brush b = new SolidBrush(sb.ButtonColor))
                    g.FillRectangle(b, m_ResetButton);
                using (Pen p = new Pen(sb.LineColor))
                {
                    g.DrawRectangle(p, m_ResetButton);
                    g.DrawLine(p, m_ResetButton.Left + 3, m_ResetButton.Top + 7, m_ResetButton.Right - 3, m_ResetButton.Top + 7);
                }
            }
        }

        // the range and interval of an axis: zoomed view, else Minimum/Maximum, else the values (from zero when
        // IsStartedFromZero) rounded out to the interval; the interval is MajorGrid.Interval or about 'count' steps
        static void Scale(Axis axis, List<double> vals, int count, bool indexed, out double min, out double max, out double step)
        {
            bool zoomed = !double.IsNaN(axis.ViewMin);
            double lo = 0, hi = 100;
            if (vals.Count > 0)
            {
                lo = double.MaxValue; hi = double.MinValue;
                foreach (double v in vals)
                {
                    lo = Math.Min(lo, v);
                    hi = Math.Max(hi, v);
                }
                if (axis.IsStartedFromZero && !indexed)
                {
                    lo = Math.Min(lo, 0);
                    hi = Math.Max(hi, 0);
                }
            }
            if (!double.IsNaN(axis.Minimum)) lo = axis.Minimum;
            if (!double.IsNaN(axis.Maximum)) hi = axis.Maximum;
            if (zoomed) { lo = axis.ViewMin; hi = axis.ViewMax; }
            if (hi <= lo)
            {
                double d = lo == 0 ? 1 : Math.Abs(lo) * 0.1;
                lo -= d; hi += d;
            }
            step = axis.MajorGrid.Interval;
            if (!(step > 0))
                step = NiceStep((hi - lo) / Math.Max(1, count), indexed);
            if (!zoomed && double.IsNaN(axis.Minimum)) lo = Math.Floor(lo / step + 1e-9) * step;
            if (!zoomed && double.IsNaN(axis.Maximum)) hi = Math.Ceiling(hi / step - 1e-9) * step;
            min = lo; max = hi;
        }

        // the multiples of step from min to max
        static List<double> Ticks(double min, double max, double step)
        {
            List<double> ticks = new List<double>();
            for (double k = Math.Ceiling(min / step - 1e-9); k * step <= max + step * 1e-9 && ticks.Count < 1000; k++)
                ticks.Add(k * step);
            return ticks;
        }

        // 1, 2, 5 times a power of ten (a whole number of positions on an indexed axis)
        static double NiceStep(double raw, bool indexed)
        {
            double exp = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / exp;
            double step = (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * exp;
            return indexed ? Math.Max(1, Math.Round(step)) : step;
        }

        // a label in LabelStyle.Format; on an indexed X axis the X value of the point at that position
        static string Label(double v, Series s, bool isX, Axis axis)
        {
            ChartValueType type = s == null ? ChartValueType.Auto : isX ? s.XValueType : s.YValueType;
            if (isX && s != null && s.IsXValueIndexed)
            {
                int i = (int)Math.Round(v) - 1;
                if (Math.Abs(v - (i + 1)) > 1e-6 || i < 0 || i >= s.Points.Count)
                    return "";
                v = s.Points[i].XValue;
            }
            string format = axis.LabelStyle.Format;
            if (type == ChartValueType.DateTime)
            {
                if (v < -657435 || v > 2958465)
                    return "";
                return DateTime.FromOADate(v).ToString(string.IsNullOrEmpty(format) ? "G" : format);
            }
            return string.IsNullOrEmpty(format) ? Math.Round(v, 9).ToString() : v.ToString(format);
        }

        static void DrawTitle(Graphics g, Axis axis, bool isY, RectangleF r)
        {
            if (string.IsNullOrEmpty(axis.Title))
                return;
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                bool rotate = axis.TextOrientation == TextOrientation.Rotated270 || (isY && axis.TextOrientation == TextOrientation.Auto);
                if (!rotate)
                {
                    g.DrawString(axis.Title, axis.TitleFont, Brushes.Black, r, sf);
                    return;
                }
                GraphicsState state = g.Save();
                g.TranslateTransform(r.Left + r.Width / 2, r.Top + r.Height / 2);
                g.RotateTransform(270);
                g.DrawString(axis.Title, axis.TitleFont, Brushes.Black, new RectangleF(-r.Height / 2, -r.Width / 2, r.Height, r.Width), sf);
                g.Restore(state);
            }
        }

        float MapX(double v) { return (float)Math.Max(-1e6, Math.Min(1e6, m_Plot.Left + (v - m_XMin) / (m_XMax - m_XMin) * m_Plot.Width)); }
        float MapY(double v) { return (float)Math.Max(-1e6, Math.Min(1e6, m_Plot.Bottom - (v - m_YMin) / (m_YMax - m_YMin) * m_Plot.Height)); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || ChartAreas.Count == 0)
                return;
            ChartArea area = ChartAreas[0];
            if (m_ResetButton.Contains(e.Location))
            {
                area.AxisX.ViewMin = area.AxisX.ViewMax = area.AxisY.ViewMin = area.AxisY.ViewMax = double.NaN;
                Invalidate();
            }
            else if (m_Plot.Contains(e.Location) && (area.CursorX.IsUserSelectionEnabled || area.CursorY.IsUserSelectionEnabled))
            {
                m_Selecting = true;
                m_SelStart = e.Location;
                m_Selection = Rectangle.Empty;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!m_Selecting)
                return;
            ChartArea area = ChartAreas[0];
            int x = Math.Max(m_Plot.Left, Math.Min(m_Plot.Right, e.X)), y = Math.Max(m_Plot.Top, Math.Min(m_Plot.Bottom, e.Y));
            m_Selection = Rectangle.FromLTRB(Math.Min(x, m_SelStart.X), Math.Min(y, m_SelStart.Y), Math.Max(x, m_SelStart.X), Math.Max(y, m_SelStart.Y));
            if (!area.CursorX.IsUserSelectionEnabled)
                m_Selection = new Rectangle(m_Plot.Left, m_Selection.Top, m_Plot.Width, m_Selection.Height);
            if (!area.CursorY.IsUserSelectionEnabled)
                m_Selection = new Rectangle(m_Selection.Left, m_Plot.Top, m_Selection.Width, m_Plot.Height);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!m_Selecting)
                return;
            m_Selecting = false;
            ChartArea area = ChartAreas[0];
            if (area.CursorX.IsUserSelectionEnabled && m_Selection.Width > 3)
            {
                area.AxisX.ViewMin = m_XMin + (m_Selection.Left - m_Plot.Left) * (m_XMax - m_XMin) / m_Plot.Width;
                area.AxisX.ViewMax = m_XMin + (m_Selection.Right - m_Plot.Left) * (m_XMax - m_XMin) / m_Plot.Width;
            }
            if (area.CursorY.IsUserSelectionEnabled && m_Selection.Height > 3)
            {
                area.AxisY.ViewMin = m_YMin + (m_Plot.Bottom - m_Selection.Bottom) * (m_YMax - m_YMin) / m_Plot.Height;
                area.AxisY.ViewMax = m_YMin + (m_Plot.Bottom - m_Selection.Top) * (m_YMax - m_YMin) / m_Plot.Height;
            }
            Invalidate();
        }
    }
}
