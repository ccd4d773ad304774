using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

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

        protected void raise_SignalQualityClosingEvent(object value0, FormClosingEventArgs value1)
        {
            SignalQualityClosingEvHandler c = SignalQualityClosingEvent;
            if (c != null)
            {
                c(value0, value1);
            }
        }

        // one series per constellation: GPS, GLONASS, Galileo, BeiDou
        static readonly Color[] m_SatSrcColors = { Color.RoyalBlue, Color.Red, Color.ForestGreen, Color.DarkOrange };

        WindowPlacement m_RestoreWindow;

        public SignalQuality(CNMEAParserWin32 nmeaparser)
        {
            bool constructed = false;
            try
            {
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

        public void UpdateSignalQuality(ref CNMEAParserWin32 nmeaParser)
        {
            try
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    NP_DATA_GSA gsaData;
                    NP_DATA_GSV[] gsvData = new NP_DATA_GSV[4];
                    nmeaParser.GetGPGSAData(out gsaData);
                    nmeaParser.GetGPGSVData(out gsvData[0]);
                    nmeaParser.GetGLGSVData(out gsvData[1]);
                    nmeaParser.GetGAGSVData(out gsvData[2]);
                    nmeaParser.GetBDGSVData(out gsvData[3]);
                    int[][] satsInSolution = { gsaData.GPGSASatsInSolution, gsaData.GLGSASatsInSolution,
                                               gsaData.GAGSASatsInSolution, gsaData.BDGSASatsInSolution };
                    int xPos = 0;
                    for (int n = 0; n < gsvData.Length; n++)
                    {
                        Series series = chartSignal.Series[n];
                        series.Points.Clear();
                        foreach (NP_SAT_INFO satInfo in gsvData[n].SatInfo)
                        {
                            if (satInfo.nPRN > 0)
                            {
                                DataPoint point = series.Points[series.Points.AddXY(xPos++, satInfo.nSignalQuality)];
                                point.AxisLabel = satInfo.nPRN.ToString();
                                point.Label = satInfo.nSignalQuality.ToString();
                                point.BorderColor = m_SatSrcColors[n];
                                // used-in-fix bars are solid, the others pale
                                point.Color = IsSatUsed(satsInSolution[n], satInfo.nPRN) ?
                                    m_SatSrcColors[n] : Color.FromArgb(60, m_SatSrcColors[n]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("UpdateSignalQuality Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        // true when the PRN is in the GSA list of satellites used in the solution
        internal static bool IsSatUsed(int[] satsInSolution, int prn)
        {
            return (satsInSolution != null) && (Array.IndexOf(satsInSolution, prn) >= 0);
        }

        public void ClearSignalQualityPlot()
        {
            foreach (Series series in chartSignal.Series)
            {
                series.Points.Clear();
            }
        }

        private void toolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            ClearGSVSatInfoEventHandler handler = ClearGSVSatInfoDataEvent;
            if (handler != null)
            {
                handler(this, new IntTypeEventArgs((int)gsv_sat_key_type.CLEAR_SAT_GSV_DATA, 0));
            }
            ClearSignalQualityPlot();
        }
    }
}
