/*
 * Draws a polar sky plot of the satellites in view, one colored group per constellation.
 * UpdateAzimuthElevation copies the parser's GSV data into m_listSatData, and picAzimElev_Paint
 * draws those lists. The "Clear" menu first notifies whoever is assigned to
 * ClearGSVSatInfoDataEvent and then empties the lists. Form closing is passed on to subscribers of
 * AzimuthElevationClosingEvent. List index n is shared with SignalQuality.m_SatSrcNames and
 * m_SatSrcColors, so list n, its legend entry and its color always belong to the same
 * constellation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PriraLor
{
    public partial class AzimuthElevation : Form
    {
        /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void AzimuthElevationClosingEvHandler(object sender, FormClosingEventArgs e);
        /// <summary>   Delegate of the parser's GSV satellite info clearing.   </summary>
        public delegate void ClearGSVSatInfoEventHandler(object sender, IntTypeEventArgs e);

        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event AzimuthElevationClosingEvHandler AzimuthElevationClosingEvent;
        /// <summary>   Assigned by MainForm from m_NMEAParser32.ClearGSVSatInfoData.   </summary>
        public ClearGSVSatInfoEventHandler ClearGSVSatInfoDataEvent;

        protected void raise_AzimuthElevationClosingEvent(object value0, FormClosingEventArgs value1)
        {
            // The handler is copied into a local first, so an unsubscribe made between the null
            // check and the call cannot leave a null delegate to invoke.
            AzimuthElevationClosingEvHandler c = AzimuthElevationClosingEvent;
            if (c != null)
            {
                c(value0, value1);
            }
        }

        // satellites in view per constellation: GPS, GLONASS, Galileo, BeiDou
        protected List<CAzimuthElevationWndSatData>[] m_listSatData;
        WindowPlacement m_RestoreWindow;

        public AzimuthElevation(CNMEAParserWin32 nmeaparser)
        {
            // If any step below throws, the finally block disposes the partly built form before
            // the exception propagates; the flag is set only after the last step succeeds.
            bool constructed = false;
            try
            {
                // One list is created per constellation name. UpdateAzimuthElevation writes
                // indexes 0 to 3, so the names array needs at least four entries.
                m_listSatData = new List<CAzimuthElevationWndSatData>[SignalQuality.m_SatSrcNames.Length];
                for (int n = 0; n < m_listSatData.Length; n++)
                {
                    m_listSatData[n] = new List<CAzimuthElevationWndSatData>();
                }
                // The lists are allocated before the controls exist, so a paint raised at any
                // point finds no null list.
                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "AzimuthElevation";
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

        private void AzimuthElevation_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_AzimuthElevationClosingEvent(this, e);
        }

        private void AzimuthElevation_Resize(object sender, EventArgs e)
        {
            // The plot radius depends on the client size, so every resize needs a full redraw.
            this.picAzimElev.Refresh();
        }

        /// <summary>
        /// Reads the GSV data of the four constellations in the fixed order GPS, GLONASS, Galileo,
        /// BeiDou, so gsvData[n] fills list n. Each list is rebuilt from scratch, which means
        /// satellites missing from the current data disappear from the plot. Any exception is shown
        /// in a message box and not rethrown.
        /// </summary>
        public void UpdateAzimuthElevation(ref CNMEAParserWin32 nmeaParser)
        {
            try
            {
                NP_DATA_GSV[] gsvData = new NP_DATA_GSV[4];
                nmeaParser.GetGPGSVData(out gsvData[0]);
                nmeaParser.GetGLGSVData(out gsvData[1]);
                nmeaParser.GetGAGSVData(out gsvData[2]);
                nmeaParser.GetBDGSVData(out gsvData[3]);
                for (int n = 0; n < gsvData.Length; n++)
                {
                    m_listSatData[n].Clear();
                    foreach (NP_SAT_INFO satInfo in gsvData[n].SatInfo)
                    {
                        // Satellite slots with a PRN of zero are empty and are not plotted.
                        if (satInfo.nPRN > 0)
                        {
                            CAzimuthElevationWndSatData satData = new CAzimuthElevationWndSatData();
                            satData.m_nPRN = satInfo.nPRN;
                            satData.m_dAzimuth = satInfo.nAzimuth;
                            satData.m_dElevation = satInfo.nElevation;
                            satData.m_bUsedInSolution = satInfo.bUsedInSolution;
                            m_listSatData[n].Add(satData);
                        }
                    }
                }
                // A minimized form has nothing to show, so the repaint is skipped; the lists are
                // still updated.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.picAzimElev.Refresh();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("UpdateAzimuthElevation Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        public void ClearAzimElevPlot()
        {
            foreach (List<CAzimuthElevationWndSatData> satList in m_listSatData)
            {
                satList.Clear();
            }
            this.picAzimElev.Refresh();
        }

        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            // The assigned handler is asked to clear its stored GSV data before the local lists
            // are emptied. If no handler is assigned, only this plot is cleared.
            ClearGSVSatInfoEventHandler handler = ClearGSVSatInfoDataEvent;
            if (handler != null)
            {
                handler(this, new IntTypeEventArgs((int)gsv_sat_key_type.CLEAR_SAT_GSV_DATA, 0));
            }
            ClearAzimElevPlot();
        }

        private void picAzimElev_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    Graphics graph = e.Graphics;
                    graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    Rectangle rectGrph = this.picAzimElev.ClientRectangle;
                    Font fontText = new Font("Microsoft Sans Serif", 8);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    // horizon radius, leaving room for the N/E/S/W labels
                    int radius = Math.Min(rectGrph.Width, rectGrph.Height) / 2 - 20;
                    // Worked example: a 400x400 box gives 200 - 20 = 180 pixels. Any box with its
                    // smaller side at or below 40 pixels gives a radius of zero or less, so
                    // nothing is drawn and the GDI objects are disposed early.
                    if (radius <= 0)
                    {
                        fontText.Dispose();
                        stringFormat.Dispose();
                        return;
                    }
                    Point center = new Point(rectGrph.Width / 2, rectGrph.Height / 2);

                    // elevation rings 0, 30 and 60 degrees, and the N-S / E-W axes
                    Pen penAxes = new Pen(Brushes.Gray);
                    // Ring radius shrinks linearly with elevation. With a radius of 180, the rings
                    // at 0, 30 and 60 degrees get radii of 180, 120 and 60. The zenith, 90
                    // degrees, is the center point.
                    for (int elev = 0; elev < 90; elev += 30)
                    {
                        int r = radius * (90 - elev) / 90;
                        graph.DrawEllipse(penAxes, center.X - r, center.Y - r, 2 * r, 2 * r);
                        graph.DrawString(elev.ToString() + "°", fontText, Brushes.Gray, center.X + 2, center.Y - r);
                    }
                    graph.DrawLine(penAxes, center.X, center.Y - radius, center.X, center.Y + radius);
                    graph.DrawLine(penAxes, center.X - radius, center.Y, center.X + radius, center.Y);
                    graph.DrawString("N", fontText, Brushes.Black, new PointF(center.X, center.Y - radius - 10), stringFormat);
                    graph.DrawString("S", fontText, Brushes.Black, new PointF(center.X, center.Y + radius + 10), stringFormat);
                    graph.DrawString("E", fontText, Brushes.Black, new PointF(center.X + radius + 10, center.Y), stringFormat);
                    graph.DrawString("W", fontText, Brushes.Black, new PointF(center.X - radius - 10, center.Y), stringFormat);

                    for (int n = 0; n < m_listSatData.Length; n++)
                    {
                        // legend
                        SolidBrush brushSat = new SolidBrush(SignalQuality.m_SatSrcColors[n]);
                        Pen penSat = new Pen(SignalQuality.m_SatSrcColors[n], 2);
                        // Legend rows stack down from the top-left corner at 14-pixel steps, one
                        // per constellation.
                        graph.FillRectangle(brushSat, 4, 4 + n * 14, 10, 10);
                        graph.DrawString(SignalQuality.m_SatSrcNames[n], fontText, Brushes.Black, 16, 3 + n * 14);

                        foreach (CAzimuthElevationWndSatData satData in m_listSatData[n])
                        {
                            // Azimuth is measured clockwise from north, and north points up
                            // because the Y coordinate subtracts cos. Worked example: elevation 45
                            // and azimuth 90 give r = 90, sin = 1 and cos = 0, so the satellite
                            // sits 90 pixels right of center, on the east axis. The 20x20 marker
                            // is centered on that point.
                            double r = radius * (90.0 - satData.m_dElevation) / 90.0;
                            double azRad = satData.m_dAzimuth * Math.PI / 180.0;
                            Rectangle rectSat = new Rectangle((int)(center.X + r * Math.Sin(azRad)) - 10,
                                                              (int)(center.Y - r * Math.Cos(azRad)) - 10, 20, 20);
                            // used-in-fix satellites are filled, the others outlined
                            if (satData.m_bUsedInSolution != 0)
                            {
                                // A satellite used in the solution is drawn as a filled disc with
                                // its PRN in white. Any other satellite gets a white disc with a
                                // colored outline and a colored PRN.
                                graph.FillEllipse(brushSat, rectSat);
                                graph.DrawString(satData.m_nPRN.ToString(), fontText, Brushes.White, rectSat, stringFormat);
                            }
                            else
                            {
                                graph.FillEllipse(Brushes.White, rectSat);
                                graph.DrawEllipse(penSat, rectSat);
                                graph.DrawString(satData.m_nPRN.ToString(), fontText, brushSat, rectSat, stringFormat);
                            }
                        }
                        // The brush and pen are created per constellation, so they are disposed at
                        // the end of each pass of the loop.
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
                MessageBox.Show("picAzimElev_Paint Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }
    }
}
