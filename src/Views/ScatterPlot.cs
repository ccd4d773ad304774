/*
 * Collects each new GGA fix from the NMEA parser as integer-scaled positions and plots them as
 * dots around a reference position. It also fills a statistics list view with the latest fix, the
 * reference, CEP 50%/95%, 2DRMS, maximum error and average DOPs. UpdateScatterPlot is the entry
 * point for new data: it appends a fix, refreshes the statistics and rescales, then either redraws
 * everything or adds one dot. The reference is either a user position parsed in SetReferencePos or
 * the first fix, and every offset, scale and pixel position is measured from it. Events let the
 * owner react to closing, to taking the current position as reference and to showing it on a map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PriraLor
{
    public partial class ScatterPlot : Form
    {
        /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void ScatterPlotClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void SetCurrPosAsRefEvHandler(object sender, ReferencePosEventArgs e);
        public delegate void LaunchMapwithInitHandler(object sender, ReferencePosEventArgs e);

        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event ScatterPlotClosingEvHandler ScatterPlotClosingEvent;
        /// <summary>   Asks to open the reference position window with the current position.   </summary>
        public event SetCurrPosAsRefEvHandler SetCurrPosAsRefEvent;
        /// <summary>   Asks to show the current position on the map.   </summary>
        public event LaunchMapwithInitHandler LaunchMapwithInitEvent;

        /// <summary>
        /// Copies the event to a local before the null check, so a handler removed between check
        /// and call is not invoked as null.
        /// </summary>
        protected void raise_ScatterPlotClosingEvent(object value0, FormClosingEventArgs value1)
        {
            ScatterPlotClosingEvHandler c = ScatterPlotClosingEvent;
            if (c != null)
            {
                c(value0, value1);
            }
        }

        // metres per degree of latitude (and of longitude at the equator)
        const double METERS_PER_DEG = 111319.49;

        // rows of the statistics list
        enum SPLOT_ROW { UTC_TIME, SV_TRACKED, LATITUDE, LONGITUDE, ALTITUDE, REFERENCE, REF_LATITUDE, REF_LONGITUDE,
                         /// <summary>
                         /// Each value is also the index of its list view item in SetRowText, and
                         /// UpdateStatistics adds 0 to 5 to CEP50 to reach CEP50 through AVG_VDOP,
                         /// so those six must stay contiguous in this order.
                         /// </summary>
                         FIXES, CEP50, CEP95, DRMS2, MAX_ERROR, AVG_HDOP, AVG_VDOP };

        // fixes in 1e-6 degrees, altitude in mm, HDOP/VDOP x 100
        protected List<CScatterPlotPosition> m_listPosition;
        protected CScatterPlotPosition m_RefPos;     // null until the first fix when no user reference is used
        protected bool m_RefUsed;                    // the reference is the user's one
        protected CScatterPlotPanel m_PanelInfo;
        protected CVGPSMapInfo m_MapInfo;
        /// <summary>
        /// Always a power of two starting at 1 m, set by SetPlotScale and shown as the scale label.
        /// </summary>
        protected double m_dRangeM;                  // metres from the centre to the plot edge
        /// <summary>
        /// Cached by UpdateStatistics so that the paint handler can draw the CEP circles without
        /// recomputing them.
        /// </summary>
        protected double m_dCEP50, m_dCEP95;         // metres
        /// <summary>
        /// A fix is added only when the parser's GGA count differs from this value, so polls
        /// between sentences add no duplicate points.
        /// </summary>
        uint m_uLastGGARxCount;
        /// <summary>
        /// Image that the axes and dots are drawn into and that the paint handler shows.
        /// </summary>
        PlotImage m_PlotImage;
        WindowPlacement m_RestoreWindow;

        /// <summary>
        /// The helpers are built before InitializeComponent, and the reference is applied last
        /// because SetReferencePos writes list view rows and rescales the picture box that
        /// InitializeComponent creates. If any step throws, the finally block disposes the
        /// half-built form and the exception still propagates.
        /// </summary>
        public ScatterPlot(CNMEAParserWin32 nmeaparser, string refLat, string refLon, bool refAsDef)
        {
            bool constructed = false;
            try
            {
                m_listPosition = new List<CScatterPlotPosition>();
                m_PanelInfo = new CScatterPlotPanel();
                m_MapInfo = new CVGPSMapInfo();
                m_PlotImage = new PlotImage();
                m_PlotImage.Initialize();
                m_dRangeM = 1.0;

                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "ScatterPlot";
                this.m_RestoreWindow.Parent = this;
                this.m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                // When refAsDef is false or either string does not parse, the first fix becomes
                // the reference.
                SetReferencePos(refLat, refLon, refAsDef);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ScatterPlot_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_ScatterPlotClosingEvent(this, e);
        }

        private void ScatterPlot_Resize(object sender, EventArgs e)
        {
            SetPlotScale();
            RedrawPlot();
        }

        public void UpdateScatterPlot(ref CNMEAParserWin32 nmeaParser)
        {
            try
            {
                NP_DATA_GGA ggaData;
                NP_DATA_GSA gsaData;
                // Filled GPS, GLONASS, Galileo, BeiDou; here the array is only used to count
                // tracked satellites.
                NP_DATA_GSV[] gsvData = new NP_DATA_GSV[4];
                nmeaParser.GetGPGGAData(out ggaData);
                nmeaParser.GetGPGSAData(out gsaData);
                nmeaParser.GetGPGSVData(out gsvData[0]);
                nmeaParser.GetGLGSVData(out gsvData[1]);
                nmeaParser.GetGAGSVData(out gsvData[2]);
                nmeaParser.GetBDGSVData(out gsvData[3]);

                // one point per received GGA that holds a fix
                if ((ggaData.uRxCount != m_uLastGGARxCount) && (ggaData.nGPSQuality > 0))
                {
                    // Example: latitude 48.1234567 times 1e6 is 48123456.7, which rounds to
                    // 48123457; altitude 523.4567 m becomes 523457 mm; HDOP 1.23 becomes 123. VDOP
                    // comes from GSA, not GGA.
                    CScatterPlotPosition plotPos = new CScatterPlotPosition(
                        (int)Math.Round(ggaData.dLatitude * 1000000), (int)Math.Round(ggaData.dLongitude * 1000000),
                        (int)Math.Round(ggaData.dAltitudeMSL * 1000), (int)Math.Round(ggaData.dHDOP * 100),
                        (int)Math.Round(gsaData.dVDOP * 100));
                    m_listPosition.Add(plotPos);
                    // Happens on the very first fix, or after ResetData(RESET_SPLOT_ALL), when no
                    // user reference is in use.
                    if (m_RefPos == null)
                    {
                        m_RefPos = plotPos;
                    }
                    // The statistics come first so that the CEP values are current when painted. A
                    // changed scale moves every existing dot, so the whole plot is redrawn;
                    // otherwise only the new dot is added to the image.
                    UpdateStatistics();
                    if (SetPlotScale())
                    {
                        RedrawPlot();
                    }
                    else
                    {
                        DrawPosition(plotPos);
                        this.picScatter.Invalidate();
                    }
                }
                // Stored even when the quality is 0, so a GGA without a fix is consumed and not
                // checked again.
                m_uLastGGARxCount = ggaData.uRxCount;

                // Counts satellites with a PRN and nonzero signal quality across all four
                // constellations; for example, 7 GPS satellites with signal plus 2 GLONASS
                // satellites at 0 gives 7.
                int svTracked = 0;
                foreach (NP_DATA_GSV gsv in gsvData)
                {
                    foreach (NP_SAT_INFO satInfo in gsv.SatInfo)
                    {
                        if ((satInfo.nPRN > 0) && (satInfo.nSignalQuality > 0))
                        {
                            svTracked++;
                        }
                    }
                }
                m_PanelInfo = new CScatterPlotPanel(ggaData.nHour, ggaData.nMinute, ggaData.nSecond, svTracked);
                SetRowText(SPLOT_ROW.UTC_TIME, String.Format("{0:00}:{1:00}:{2:00}", m_PanelInfo.m_UTCHr, m_PanelInfo.m_UTCMin, m_PanelInfo.m_UTCSec));
                SetRowText(SPLOT_ROW.SV_TRACKED, m_PanelInfo.m_SVTracked.ToString());
            }
            catch (Exception ex)
            {
                // Exceptions are shown and swallowed, so the caller keeps polling.
                MessageBox.Show("UpdateScatterPlot Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        /// <summary>   RESET_SPLOT_DATA drops the fixes, RESET_SPLOT_ALL also the reference.   </summary>
        public void ResetData(SPLOT_RESET reset)
        {
            // The statistics, scale and plot are rebuilt afterwards: with an empty list the rows
            // blank, the range falls back to 1 m and only the axes are drawn.
            m_listPosition.Clear();
            if (reset == SPLOT_RESET.RESET_SPLOT_ALL)
            {
                m_RefPos = null;
                m_RefUsed = false;
            }
            UpdateStatistics();
            SetPlotScale();
            RedrawPlot();
        }

        /// <summary>   Uses lat/lon (decimal degrees) as reference when used, else the first fix.   </summary>
        public void SetReferencePos(string lat, string lon, bool used)
        {
            double dLat = 0, dLon = 0;
            // Short-circuits, so lon is parsed only when used is true and lat parsed. The
            // invariant culture accepts "48.5" but not "48,5".
            m_RefUsed = used && double.TryParse(lat, NumberStyles.Float, CultureInfo.InvariantCulture, out dLat)
                             && double.TryParse(lon, NumberStyles.Float, CultureInfo.InvariantCulture, out dLon);
            if (m_RefUsed)
            {
                // Altitude and DOPs are zero, and only the horizontal coordinates are used from a
                // reference.
                m_RefPos = new CScatterPlotPosition((int)Math.Round(dLat * 1000000), (int)Math.Round(dLon * 1000000), 0, 0, 0);
            }
            else
            {
                // Null when there are no fixes yet; the next fix in UpdateScatterPlot then becomes
                // the reference.
                m_RefPos = (m_listPosition.Count > 0) ? m_listPosition[0] : null;
            }
            UpdateStatistics();
            SetPlotScale();
            RedrawPlot();
        }

        // horizontal offset (east, north) in metres of a fix from the reference
        private PointF GetOffsetMeters(CScatterPlotPosition plotPos)
        {
            // A flat-earth approximation scaled by the cosine of the reference latitude. Example:
            // 10 units (0.00001°) of latitude is 1.11 m north; at a reference latitude of 60°, cos
            // is 0.5, so 10 units of longitude is 0.56 m east. Callers only reach this with fixes
            // in the list, and a non-empty list always has a reference.
            double refLatRad = (m_RefPos.m_lLatitude / 1000000.0) * Math.PI / 180.0;
            double north = (plotPos.m_lLatitude - m_RefPos.m_lLatitude) / 1000000.0 * METERS_PER_DEG;
            double east = (plotPos.m_lLongitude - m_RefPos.m_lLongitude) / 1000000.0 * METERS_PER_DEG * Math.Cos(refLatRad);
            return new PointF((float)east, (float)north);
        }

        private void UpdateStatistics()
        {
            SetRowText(SPLOT_ROW.REFERENCE, m_RefUsed ? "User" : "First Fix");
            SetRowText(SPLOT_ROW.FIXES, m_listPosition.Count.ToString());
            // Defaults are empty strings, so the rows blank out when there is no reference or no
            // fix.
            string[] posText = { "", "", "" };
            string[] refText = { "", "" };
            string[] statText = { "", "", "", "", "", "" };
            if (m_RefPos != null)
            {
                refText[0] = (m_RefPos.m_lLatitude / 1000000.0).ToString("F6");
                refText[1] = (m_RefPos.m_lLongitude / 1000000.0).ToString("F6");
            }
            if (m_listPosition.Count > 0)
            {
                CGPSPositionLLA currPos = CGPSPositionLLA.GetPositionLLA(m_listPosition[m_listPosition.Count - 1]);
                posText[0] = currPos.m_dLatitude.ToString("F6");
                posText[1] = currPos.m_dLongitude.ToString("F6");
                posText[2] = currPos.m_dAltitude.ToString("F1") + " m";

                List<double> distances = new List<double>();
                double sumSqr = 0, sumHDOP = 0, sumVDOP = 0;
                foreach (CScatterPlotPosition plotPos in m_listPosition)
                {
                    PointF offset = GetOffsetMeters(plotPos);
                    double dist = Math.Sqrt(offset.X * offset.X + offset.Y * offset.Y);
                    distances.Add(dist);
                    sumSqr += dist * dist;
                    CGPSPositionLLA posLLA = CGPSPositionLLA.GetPositionLLA(plotPos);
                    sumHDOP += posLLA.m_dHDOP;
                    sumVDOP += posLLA.m_dVDOP;
                }
                // Sorted ascending so that percentiles become index picks. With 10 fixes, CEP50 is
                // index ceil(5)-1 = 4 and CEP95 is ceil(9.5)-1 = 9, the largest; with 1 fix, both
                // are index 0.
                distances.Sort();
                int count = distances.Count;
                // CEP: the radius around the reference holding 50% / 95% of the fixes
                m_dCEP50 = distances[(int)Math.Ceiling(count * 0.50) - 1];
                m_dCEP95 = distances[(int)Math.Ceiling(count * 0.95) - 1];
                statText[0] = m_dCEP50.ToString("F2") + " m";
                statText[1] = m_dCEP95.ToString("F2") + " m";
                // 2DRMS is twice the root mean square distance; for distances 3 and 4 m it is 2 *
                // sqrt((9+16)/2) = 7.07 m.
                statText[2] = (2 * Math.Sqrt(sumSqr / count)).ToString("F2") + " m";
                // After sorting, the last distance is the maximum error.
                statText[3] = distances[count - 1].ToString("F2") + " m";
                statText[4] = (sumHDOP / count).ToString("F2");
                statText[5] = (sumVDOP / count).ToString("F2");
            }
            SetRowText(SPLOT_ROW.LATITUDE, posText[0]);
            SetRowText(SPLOT_ROW.LONGITUDE, posText[1]);
            SetRowText(SPLOT_ROW.ALTITUDE, posText[2]);
            SetRowText(SPLOT_ROW.REF_LATITUDE, refText[0]);
            SetRowText(SPLOT_ROW.REF_LONGITUDE, refText[1]);
            for (int i = 0; i < statText.Length; i++)
            {
                SetRowText(SPLOT_ROW.CEP50 + i, statText[i]);
            }
        }

        private void SetRowText(SPLOT_ROW row, string text)
        {
            // Assumes the list view has one item per SPLOT_ROW, in enum order, each with a value
            // column at index 1.
            listViewStatistics.Items[(int)row].SubItems[1].Text = text;
        }

        // Fits the fixes around the reference into the plot; returns true when the scale changed.
        private bool SetPlotScale()
        {
            // Uses the larger of |east| and |north|, so the square plot area holds every fix.
            double maxOffset = 0;
            foreach (CScatterPlotPosition plotPos in m_listPosition)
            {
                PointF offset = GetOffsetMeters(plotPos);
                maxOffset = Math.Max(maxOffset, Math.Max(Math.Abs(offset.X), Math.Abs(offset.Y)));
            }
            // the range grows in powers of two from 1 m, so the plot is redrawn only now and then
            m_dRangeM = 1.0;
            // Example: a largest offset of 5.3 m doubles the range 1, 2, 4, 8 to give 8 m. With no
            // fixes it stays 1 m.
            while (m_dRangeM < maxOffset)
            {
                m_dRangeM *= 2;
            }

            Rectangle rectGrph = this.picScatter.ClientRectangle;
            // The previous ratios are kept to report whether the scale changed.
            double xRatio = m_MapInfo.m_dXRatio, yRatio = m_MapInfo.m_dYRatio;
            m_MapInfo.m_nXOffset = rectGrph.Width / 2;
            m_MapInfo.m_nYOffset = rectGrph.Height / 2;
            // pixels per 1e-6 degree: the range takes 90% of the half of the smaller side
            double pixPerMeter = (Math.Min(rectGrph.Width, rectGrph.Height) / 2) * 0.9 / m_dRangeM;
            // Example: a 400x300 picture gives 300/2 = 150 (integer division), times 0.9 is 135 px
            // for an 8 m range, which is 16.875 px/m, or about 1.88 px per 1e-6 degree.
            m_MapInfo.m_dYRatio = pixPerMeter * METERS_PER_DEG / 1000000.0;
            m_MapInfo.m_dXRatio = m_MapInfo.m_dYRatio;
            if (m_RefPos != null)
            {
                // Narrows X by the cosine of the reference latitude, so a metre east spans as many
                // pixels as a metre north.
                m_MapInfo.m_dXRatio *= Math.Cos((m_RefPos.m_lLatitude / 1000000.0) * Math.PI / 180.0);
            }
            // An exact compare: true when the range doubles or halves, the window resizes or the
            // reference latitude changes.
            return (xRatio != m_MapInfo.m_dXRatio) || (yRatio != m_MapInfo.m_dYRatio);
        }

        private void RedrawPlot()
        {
            // Rebuilds the image from scratch and invalidates the picture box so that the paint
            // handler shows it.
            m_PlotImage.Clear();
            m_PlotImage.DrawAxes(this.picScatter, Pens.Gray);
            foreach (CScatterPlotPosition plotPos in m_listPosition)
            {
                DrawPosition(plotPos);
            }
            this.picScatter.Invalidate();
        }

        private void DrawPosition(CScatterPlotPosition plotPos)
        {
            // Screen Y is subtracted because north is up. Example: at 1.88 px per unit, a fix 10
            // units north lands 18 px above the centre after truncation.
            int coordX = m_MapInfo.m_nXOffset + (int)((plotPos.m_lLongitude - m_RefPos.m_lLongitude) * m_MapInfo.m_dXRatio);
            int coordY = m_MapInfo.m_nYOffset - (int)((plotPos.m_lLatitude - m_RefPos.m_lLatitude) * m_MapInfo.m_dYRatio);
            SolidBrush brDot = new SolidBrush(Color.Blue);
            m_PlotImage.DrawData(this.picScatter, coordX, coordY, brDot);
            brDot.Dispose();
        }

        private void picScatter_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Nothing is drawn while the form is minimized.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    Graphics graph = e.Graphics;
                    Rectangle rectGrph = this.picScatter.ClientRectangle;
                    m_PlotImage.ShowImage(graph, rectGrph, 0.0);

                    Font fontText = new Font("Microsoft Sans Serif", 8);
                    graph.DrawString("Scale: +/-" + m_dRangeM.ToString() + " m", fontText, Brushes.Black, 4, 4);
                    if (m_listPosition.Count > 0)
                    {
                        // circles of CEP 50% and 95% around the reference, the last fix in red
                        double pixPerMeter = m_MapInfo.m_dYRatio * 1000000.0 / METERS_PER_DEG;
                        // Inverts the ratio formula of SetPlotScale to turn the CEP radii from
                        // metres into pixels. The circles are centred on the reference, because
                        // CEP distances are measured from it.
                        Point center = new Point(m_MapInfo.m_nXOffset, m_MapInfo.m_nYOffset);
                        DrawCircle(graph, Pens.Green, center, m_dCEP50 * pixPerMeter);
                        DrawCircle(graph, Pens.Orange, center, m_dCEP95 * pixPerMeter);
                        CScatterPlotPosition lastPos = m_listPosition[m_listPosition.Count - 1];
                        // The last fix is placed by the same mapping as DrawPosition and marked
                        // with a 7x7 square centred on it.
                        Point lastPt = new Point(
                            m_MapInfo.m_nXOffset + (int)((lastPos.m_lLongitude - m_RefPos.m_lLongitude) * m_MapInfo.m_dXRatio),
                            m_MapInfo.m_nYOffset - (int)((lastPos.m_lLatitude - m_RefPos.m_lLatitude) * m_MapInfo.m_dYRatio));
                        graph.FillRectangle(Brushes.Red, lastPt.X - 3, lastPt.Y - 3, 7, 7);
                        graph.DrawString("CEP 50%", fontText, Brushes.Green, 4, 18);
                        graph.DrawString("CEP 95%", fontText, Brushes.Orange, 4, 32);
                    }
                    fontText.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("picScatter_Paint Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        private void DrawCircle(Graphics graph, Pen pen, Point center, double radius)
        {
            // The radius is truncated to whole pixels.
            int r = (int)radius;
            graph.DrawEllipse(pen, center.X - r, center.Y - r, 2 * r, 2 * r);
        }

        // the last fix, else the reference; false when there is neither
        private bool GetCurrentPosition(out string lat, out string lon)
        {
            // The strings use the invariant culture, so they parse back in SetReferencePos.
            CScatterPlotPosition plotPos = (m_listPosition.Count > 0) ? m_listPosition[m_listPosition.Count - 1] : m_RefPos;
            lat = lon = "";
            if (plotPos != null)
            {
                lat = (plotPos.m_lLatitude / 1000000.0).ToString("F6", CultureInfo.InvariantCulture);
                lon = (plotPos.m_lLongitude / 1000000.0).ToString("F6", CultureInfo.InvariantCulture);
            }
            return (plotPos != null);
        }

        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            ResetData(SPLOT_RESET.RESET_SPLOT_DATA);
        }

        private void toolStripMenuItemSetRef_Click(object sender, EventArgs e)
        {
            string lat, lon;
            SetCurrPosAsRefEvHandler handler = SetCurrPosAsRefEvent;
            // Nothing is raised when no handler is attached or there is neither a fix nor a
            // reference.
            if ((handler != null) && GetCurrentPosition(out lat, out lon))
            {
                handler(this, new ReferencePosEventArgs(lat, lon, true, false));
            }
        }

        private void toolStripMenuItemShowMap_Click(object sender, EventArgs e)
        {
            string lat, lon;
            LaunchMapwithInitHandler handler = LaunchMapwithInitEvent;
            if ((handler != null) && GetCurrentPosition(out lat, out lon))
            {
                // Unlike the set-reference item, this passes m_RefUsed instead of true.
                handler(this, new ReferencePosEventArgs(lat, lon, m_RefUsed, false));
            }
        }
    }
}
