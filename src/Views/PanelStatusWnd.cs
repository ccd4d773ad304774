/*
 * Shows a one-screen summary of the current fix in text boxes. UpdatePanelStatus combines the
 * caller's TTFF and fix type with the GGA, GSA, RMC and four GSV snapshots read from the parser.
 * ClearPanelStatusData empties the boxes, and closing the form is passed on through
 * PanelStatusClosingEvent.
 */
using System;
using System.Windows.Forms;

namespace PriraLor
{
    public partial class PanelStatusWnd : Form
    {
        public delegate void PanelStatusClosingEvHandler(object sender, FormClosingEventArgs e);
        public event PanelStatusClosingEvHandler PanelStatusClosingEvent;

        protected void raise_PanelStatusClosingEvent(object sender, FormClosingEventArgs e)
        {
            PanelStatusClosingEvHandler handler = PanelStatusClosingEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        WindowPlacement m_RestoreWindow;

        public PanelStatusWnd(CNMEAParserWin32 nmeaparser)
        {
            bool constructed = false;
            try
            {
                InitializeComponent();

                m_RestoreWindow = new WindowPlacement();
                m_RestoreWindow.ParentName = "PanelStatus";
                m_RestoreWindow.Parent = this;
                m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();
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

        // Snapshot of the navigation state: TTFF + fix type + gga/gsa/rmc/gsv stats
        public void UpdatePanelStatus(ref CNMEAParserWin32 nmeaParser, double ttffSec, NMEA_GGA_FIXTYPE fixType)
        {
            try
            {
                // Nothing is refreshed while minimized; the boxes keep their previous text.
                if (this.WindowState == FormWindowState.Minimized)
                    return;

                NP_DATA_GGA gga;
                NP_DATA_GSA gsa;
                NP_DATA_RMC rmc;
                NP_DATA_GSV gpgsv, glgsv, gagsv, bdgsv;
                nmeaParser.GetGPGGAData(out gga);
                nmeaParser.GetGPGSAData(out gsa);
                nmeaParser.GetGPRMCData(out rmc);
                nmeaParser.GetGPGSVData(out gpgsv);
                nmeaParser.GetGLGSVData(out glgsv);
                nmeaParser.GetGAGSVData(out gagsv);
                nmeaParser.GetBDGSVData(out bdgsv);

                // Time comes from GGA and date from RMC, so the two are read from separate
                // sentences.
                tbUTCTime.Text = gga.nHour.ToString("D2") + ":" + gga.nMinute.ToString("D2") + ":" + gga.nSecond.ToString("D2");
                tbUTCDate.Text = rmc.nDay.ToString("D2") + "/" + rmc.nMonth.ToString("D2") + "/" + rmc.nYear.ToString("D2");
                // Shows the enum name without its FIXTYPE_ prefix; a value outside the enum prints
                // as its number.
                tbFixType.Text = fixType.ToString().Replace("FIXTYPE_", "");
                // GSA mode 2 shows 2D and 3 shows 3D; every other value, including 1, shows No
                // Fix.
                switch (gsa.nFixMode)
                {
                    case 2: tbFixMode.Text = "2D"; break;
                    case 3: tbFixMode.Text = "3D"; break;
                    default: tbFixMode.Text = "No Fix"; break;
                }
                // Seconds with three decimals, so 31.5 shows as 31.500.
                tbTTFF.Text = ttffSec.ToString("F3");
                tbLatitude.Text = gga.dLatitude.ToString("F6");
                tbLongitude.Text = gga.dLongitude.ToString("F6");
                tbAltitude.Text = gga.dAltitudeMSL.ToString("F1");
                tbSpeed.Text = rmc.dGroundSpeed.ToString("F1");
                tbCourse.Text = rmc.dCourse.ToString("F1");
                tbPDOP.Text = gsa.dPDOP.ToString("F1");
                tbHDOP.Text = gsa.dHDOP.ToString("F1");
                tbVDOP.Text = gsa.dVDOP.ToString("F1");
                // Satellites used come from GGA, while the in-view count is the sum of the four
                // GSV totals, for example 12 + 8 + 6 + 5 = 31.
                tbSatsUsed.Text = gga.nNumOfSatsInUse.ToString();
                tbSatsInView.Text = (gpgsv.nTotalNumSatsInView + glgsv.nTotalNumSatsInView +
                                     gagsv.nTotalNumSatsInView + bdgsv.nTotalNumSatsInView).ToString();
            }
            catch (Exception ex)
            {
                // Errors go to a message box rather than to the caller.
                MessageBox.Show("Snapshot State Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        public void ClearPanelStatusData()
        {
            // Only text boxes placed directly on the form are cleared; boxes inside a panel or
            // group box are children of that container and are skipped.
            foreach (Control c in this.Controls)
            {
                if (c is TextBox)
                    c.Text = String.Empty;
            }
        }

        private void PanelStatusWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_PanelStatusClosingEvent(this, e);
        }
    }
}
