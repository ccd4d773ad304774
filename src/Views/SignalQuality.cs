/*
 * Draws a bar chart of signal quality per satellite in view, grouped as GPS, GLONASS, Galileo and
 * BeiDou, from the parser's GSV data. UpdateSignalQuality copies PRN, signal quality and the
 * used-in-solution flag into one list per constellation and forces a repaint. picSignal_Paint
 * draws the grid, legend and bars from those lists only. The Clear menu item first invokes the
 * assigned ClearGSVSatInfoDataEvent delegate with CLEAR_SAT_GSV_DATA, then empties the lists so
 * the plot stays blank until new data arrives.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PriraLor
{
    public partial class SignalQuality : Form
    {
        /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void SignalQualityClosingEvHandler(object sender, FormClosingEventArgs e);
        /// <summary>   Delegate of the parser's GSV satellite info clearing.   </summary>
        public delegate void ClearGSVSatInfoEventHandler(object sender, IntTypeEventArgs e);

        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event SignalQualityClosingEvHandler SignalQualityClosingEvent;
        /// <summary>   Assigned by MainForm from m_NMEAParser32.ClearGSVSatInfoData.   </summary>
        public ClearGSVSatInfoEventHandler ClearGSVSatInfoDataEvent;

        /// <summary>
        /// Copies the event to a local before the null check, so a handler removed in between is
        /// not invoked.
        /// </summary>
        protected void raise_SignalQualityClosingEvent(object value0, FormClosingEventArgs value1)
        {
            SignalQualityClosingEvHandler c = SignalQualityClosingEvent;
            if (c != null)
            {
                c(value0, value1);
            }
        }

        // constellations in the order of the GSV stores, shared with AzimuthElevation
        internal static readonly string[] m_SatSrcNames = { "GPS", "GLONASS", "Galileo", "BeiDou" };
        /// <summary>
        /// Parallel to m_SatSrcNames by index. The length of m_SatSrcNames sets how many lists
        /// exist, so both must match the four GSV reads.
        /// </summary>
        internal static readonly Color[] m_SatSrcColors = { Color.RoyalBlue, Color.Red, Color.ForestGreen, Color.DarkOrange };
        /// <summary>
        /// Higher values are clipped to the top of the plot.
        /// </summary>
        const int MAX_CNO = 55;     // dBHz at the top of the plot

        // satellites in view per constellation: GPS, GLONASS, Galileo, BeiDou
        protected List<NP_SAT_INFO>[] m_listSatInfo;
        WindowPlacement m_RestoreWindow;

        /// <summary>
        /// The lists are created before InitializeComponent so that a paint never finds them null;
        /// if construction throws, the half-built form is disposed.
        /// </summary>
        public SignalQuality(CNMEAParserWin32 nmeaparser)
        {
            bool constructed = false;
            try
            {
                m_listSatInfo = new List<NP_SAT_INFO>[m_SatSrcNames.Length];
                for (int n = 0; n < m_listSatInfo.Length; n++)
                {
                    m_listSatInfo[n] = new List<NP_SAT_INFO>();
                }
                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "SignalQuality";
                this.m_RestoreWindow.Parent = this;
                this.m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();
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

        private void SignalQuality_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_SignalQualityClosingEvent(this, e);
        }

        private void SignalQuality_Resize(object sender, EventArgs e)
        {
            // The layout depends on the client size, so the picture box is repainted immediately.
            this.picSignal.Refresh();
        }

        public void UpdateSignalQuality(ref CNMEAParserWin32 nmeaParser)
        {
            try
            {
                // The read order must match m_SatSrcNames, because index n of gsvData fills
                // m_listSatInfo[n].
                NP_DATA_GSV[] gsvData = new NP_DATA_GSV[4];
                nmeaParser.GetGPGSVData(out gsvData[0]);
                nmeaParser.GetGLGSVData(out gsvData[1]);
                nmeaParser.GetGAGSVData(out gsvData[2]);
                nmeaParser.GetBDGSVData(out gsvData[3]);
                for (int n = 0; n < gsvData.Length; n++)
                {
                    // Each list is rebuilt on every call, so satellites missing from the current
                    // GSV data drop out of the plot.
                    m_listSatInfo[n].Clear();
                    foreach (NP_SAT_INFO satInfo in gsvData[n].SatInfo)
                    {
                        // Entries with PRN 0 are skipped.
                        if (satInfo.nPRN > 0)
                        {
                            NP_SAT_INFO satBar = new NP_SAT_INFO();
                            satBar.nPRN = satInfo.nPRN;
                            satBar.nSignalQuality = satInfo.nSignalQuality;
                            satBar.bUsedInSolution = satInfo.bUsedInSolution;
                            m_listSatInfo[n].Add(satBar);
                        }
                    }
                }
                // No repaint while minimized; the lists are still updated.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.picSignal.Refresh();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("UpdateSignalQuality Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        public void ClearSignalQualityPlot()
        {
            foreach (List<NP_SAT_INFO> satList in m_listSatInfo)
            {
                satList.Clear();
            }
            this.picSignal.Refresh();
        }

        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            // The parser-side clear runs before the local lists are emptied.
            ClearGSVSatInfoEventHandler handler = ClearGSVSatInfoDataEvent;
            if (handler != null)
            {
                handler(this, new IntTypeEventArgs((int)gsv_sat_key_type.CLEAR_SAT_GSV_DATA, 0));
            }
            ClearSignalQualityPlot();
        }

        private void picSignal_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    Graphics graph = e.Graphics;
                    Rectangle rectGrph = this.picSignal.ClientRectangle;
                    Font fontText = new Font("Microsoft Sans Serif", 7);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    // plot area: C/N0 scale on the left, legend on top, PRNs below
                    Rectangle rectPlot = new Rectangle(30, 20, rectGrph.Width - 40, rectGrph.Height - 40);
                    // Returns early when the client area is 40 px or less in either direction,
                    // disposing what was already created.
                    if ((rectPlot.Width <= 0) || (rectPlot.Height <= 0))
                    {
                        fontText.Dispose();
                        stringFormat.Dispose();
                        return;
                    }

                    Pen penAxes = new Pen(Brushes.Gray);
                    // Grid lines are drawn at 0 to 50 in steps of 10. Example: with a height of
                    // 260, 20 dBHz sits 260*20/55 = 94 px above the bottom (integer division).
                    for (int cno = 0; cno <= MAX_CNO; cno += 10)
                    {
                        int y = rectPlot.Bottom - rectPlot.Height * cno / MAX_CNO;
                        graph.DrawLine(penAxes, rectPlot.Left, y, rectPlot.Right, y);
                        graph.DrawString(cno.ToString(), fontText, Brushes.Black, 2, y - 6);
                    }
                    graph.DrawLine(penAxes, rectPlot.Left, rectPlot.Top, rectPlot.Left, rectPlot.Bottom);

                    int satCount = 0;
                    foreach (List<NP_SAT_INFO> satList in m_listSatInfo)
                    {
                        satCount += satList.Count;
                    }
                    // At least 16 slots, so a few satellites don't get wide bars. Example: a 600
                    // px width gives 37 px per slot for 10 satellites and 20 px for 30 satellites.
                    int barSpan = rectPlot.Width / Math.Max(satCount, 16);
                    int xPos = rectPlot.Left;
                    for (int n = 0; n < m_listSatInfo.Length; n++)
                    {
                        // legend
                        SolidBrush brushSat = new SolidBrush(m_SatSrcColors[n]);
                        Pen penSat = new Pen(m_SatSrcColors[n]);
                        // Legend entries are 80 px apart along the top.
                        graph.FillRectangle(brushSat, rectPlot.Left + n * 80, 4, 10, 10);
                        graph.DrawString(m_SatSrcNames[n], fontText, Brushes.Black, rectPlot.Left + n * 80 + 12, 3);

                        foreach (NP_SAT_INFO satInfo in m_listSatInfo[n])
                        {
                            // Example: quality 44 at a height of 260 gives a bar 260*44/55 = 208
                            // px high.
                            int barHeight = rectPlot.Height * Math.Min(satInfo.nSignalQuality, MAX_CNO) / MAX_CNO;
                            // The bar takes the middle three quarters of its slot.
                            Rectangle rectBar = new Rectangle(xPos + barSpan / 8, rectPlot.Bottom - barHeight, barSpan * 3 / 4, barHeight);
                            // used-in-fix bars are filled, the others outlined
                            if (satInfo.bUsedInSolution != 0)
                            {
                                graph.FillRectangle(brushSat, rectBar);
                            }
                            else
                            {
                                graph.FillRectangle(Brushes.White, rectBar);
                                graph.DrawRectangle(penSat, rectBar);
                            }
                            // The value is written above the bar, and the PRN below the axis in
                            // the constellation colour.
                            RectangleF rectText = new RectangleF(xPos, rectBar.Top - 12, barSpan, 12);
                            graph.DrawString(satInfo.nSignalQuality.ToString(), fontText, Brushes.Black, rectText, stringFormat);
                            rectText = new RectangleF(xPos, rectPlot.Bottom + 2, barSpan, 12);
                            graph.DrawString(satInfo.nPRN.ToString(), fontText, brushSat, rectText, stringFormat);
                            // xPos is not reset per constellation, so the groups follow each other
                            // left to right.
                            xPos += barSpan;
                        }
                        brushSat.Dispose();
                        penSat.Dispose();
                    }
                    penAxes.Dispose();
                    fontText.Dispose();
                    stringFormat.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("picSignal_Paint Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }
    }
}
