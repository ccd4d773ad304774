/*
 * Shows the latest decoded NMEA data in two grids: a fields table with one row per label in
 * m_FieldNames, and a satellites table with one row per constellation in m_ConstNames. The
 * constructor creates every row once with empty value cells. Each UpdateDataOverview call reads
 * the GGA, GSA, RMC and four GSV snapshots from the parser and overwrites those cells by row
 * index, so the values it builds must follow the order of the label arrays. Closing the form is
 * passed on to subscribers through DataOverviewClosingEvent.
 */
using System;
using System.Windows.Forms;

namespace PriraLor
{
    public partial class DataOverviewWnd : Form
    {
        public delegate void DataOverviewClosingEvHandler(object sender, FormClosingEventArgs e);
        /// <summary>
        /// Raised from FormClosing with this form as sender and the form's own
        /// FormClosingEventArgs, so a subscriber that sets Cancel keeps the window open.
        /// </summary>
        public event DataOverviewClosingEvHandler DataOverviewClosingEvent;

        protected void raise_DataOverviewClosingEvent(object sender, FormClosingEventArgs e)
        {
            // Copied to a local first, so a handler removed between the null check and the call
            // cannot make the call hit null.
            DataOverviewClosingEvHandler handler = DataOverviewClosingEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        // rows of the fields table, in the order UpdateDataOverview fills them
        private static readonly string[] m_FieldNames = {
            "GGA UTC Time", "GGA Latitude [°]", "GGA Longitude [°]", "GGA Quality", "GGA Sats In Use", "GGA HDOP",
            "GGA Altitude MSL [m]", "GGA Geoid Separation [m]", "GGA Altitude HAE [m]", "GGA Count",
            "GSA Mode", "GSA Fix Mode", "GSA PDOP", "GSA HDOP", "GSA VDOP", "GSA Count",
            "RMC UTC Time", "RMC Status", "RMC Latitude [°]", "RMC Longitude [°]", "RMC Speed [knots]",
            "RMC Course [°]", "RMC Date", "RMC Magnetic Variation [°]", "RMC Count",
            "GSV Count (GPS/GLO/GAL/BDS)" };
        /// <summary>
        /// This constellation order is also the order of the gsv array and of the used-satellite
        /// counts in UpdateDataOverview, and all three are matched by index.
        /// </summary>
        private static readonly string[] m_ConstNames = { "GPS", "GLONASS", "Galileo", "BeiDou" };

        WindowPlacement m_RestoreWindow;
        SatsUseInfo[] m_SatsUseInfo;
        /// <summary>
        /// Scratch buffer holding the valid C/No values of one constellation at a time; only the
        /// first cnoCnt entries of the current pass are meaningful.
        /// </summary>
        float[] m_CNoArray;

        public DataOverviewWnd(CNMEAParserWin32 nmeaparser)
        {
            // Set only after every step succeeds; if anything throws first, the finally block
            // disposes the half-built form and the exception still reaches the caller.
            bool constructed = false;
            try
            {
                InitializeComponent();

                m_RestoreWindow = new WindowPlacement();
                m_RestoreWindow.ParentName = "DataOverview";
                m_RestoreWindow.Parent = this;
                m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                m_SatsUseInfo = new SatsUseInfo[m_ConstNames.Length];
                m_CNoArray = new float[192];
                // Rows are added in label order with an empty value cell, and UpdateDataOverview
                // writes column 1 of row i, so the row index is what links a label to its value.
                for (int i = 0; i < m_FieldNames.Length; i++)
                    dgFields.Rows.Add(m_FieldNames[i], "");
                for (int i = 0; i < m_ConstNames.Length; i++)
                {
                    m_SatsUseInfo[i] = new SatsUseInfo();
                    dgSatsUse.Rows.Add(m_ConstNames[i], "", "", "", "", "");
                }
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

        /// <summary>
        /// Any exception while reading or formatting is shown in a message box instead of
        /// propagating to the caller.
        /// </summary>
        public void UpdateDataOverview(ref CNMEAParserWin32 nmeaParser)
        {
            try
            {
                // Skipped while minimized; the grids keep their previous values until an update
                // arrives with the window restored.
                if (this.WindowState == FormWindowState.Minimized)
                    return;

                NP_DATA_GGA gga;
                NP_DATA_GSA gsa;
                NP_DATA_RMC rmc;
                NP_DATA_GSV[] gsv = new NP_DATA_GSV[4];
                nmeaParser.GetGPGGAData(out gga);
                nmeaParser.GetGPGSAData(out gsa);
                nmeaParser.GetGPRMCData(out rmc);
                nmeaParser.GetGPGSVData(out gsv[0]);
                nmeaParser.GetGLGSVData(out gsv[1]);
                nmeaParser.GetGAGSVData(out gsv[2]);
                nmeaParser.GetBDGSVData(out gsv[3]);

                // One value per m_FieldNames entry, in the same order. Each part of a time is
                // padded to two digits, so hour 9, minute 5, second 3 gives "09:05:03".
                string[] values = {
                    gga.nHour.ToString("D2") + ":" + gga.nMinute.ToString("D2") + ":" + gga.nSecond.ToString("D2"),
                    gga.dLatitude.ToString("F6"), gga.dLongitude.ToString("F6"), gga.nGPSQuality.ToString(),
                    gga.nNumOfSatsInUse.ToString(), gga.dHDOP.ToString("F1"), gga.dAltitudeMSL.ToString("F1"),
                    gga.dAltitudeGeoid.ToString("F1"), gga.dAltitudeEllipsoid.ToString("F1"), gga.uRxCount.ToString(),
                    CharCodeStr(gsa.nTrackingMode), gsa.nFixMode.ToString(), gsa.dPDOP.ToString("F1"),
                    gsa.dHDOP.ToString("F1"), gsa.dVDOP.ToString("F1"), gsa.uRxCount.ToString(),
                    rmc.nHour.ToString("D2") + ":" + rmc.nMinute.ToString("D2") + ":" + rmc.nSecond.ToString("D2"),
                    CharCodeStr(rmc.nDataValid), rmc.dLatitude.ToString("F6"), rmc.dLongitude.ToString("F6"),
                    rmc.dGroundSpeed.ToString("F1"), rmc.dCourse.ToString("F1"),
                    rmc.nDay.ToString("D2") + "/" + rmc.nMonth.ToString("D2") + "/" + rmc.nYear.ToString("D2"),
                    rmc.dMagVar.ToString("F1"), rmc.uRxCount.ToString(),
                    gsv[0].uRxCount + "/" + gsv[1].uRxCount + "/" + gsv[2].uRxCount + "/" + gsv[3].uRxCount };
                // Writes by position: a surplus value throws and is reported by the catch below,
                // and a missing one leaves its row showing old data.
                for (int i = 0; i < values.Length; i++)
                    dgFields.Rows[i].Cells[1].Value = values[i];

                // per constellation: used, in view, CNo min/avg/max
                uint[] used = { gsa.GPSSatsCount, gsa.GLOSatsCount, gsa.GALSatsCount, gsa.BDSSatsCount };
                // Relies on gsv, used, m_SatsUseInfo and dgSatsUse all having four entries in the
                // same constellation order.
                for (int c = 0; c < gsv.Length; c++)
                {
                    SatsUseInfo info = m_SatsUseInfo[c];
                    int cnoCnt = 0;
                    info.Used = (int)used[c];
                    // Min and max restart from zero on each pass, so a constellation with no
                    // usable satellite shows 0 for both.
                    info.CNoMax = 0;
                    info.CNoMin = 0;
                    for (int i = 0; i < gsv[c].SatInfo.Length; i++)
                    {
                        int cno = gsv[c].SatInfo[i].nSignalQuality;
                        // Slots with PRN 0, or with no positive signal level, are left out of the
                        // min, max and average.
                        if (gsv[c].SatInfo[i].nPRN == 0 || cno <= 0)
                            continue;
                        // The first valid value sets the minimum, so it is not held at the reset
                        // 0. For C/No 38, 42 and 35 this gives min 35, max 42, and m_CNoArray
                        // starting 38, 42, 35 with cnoCnt 3.
                        if (cnoCnt == 0 || cno < info.CNoMin)
                            info.CNoMin = cno;
                        if (cno > info.CNoMax)
                            info.CNoMax = cno;
                        m_CNoArray[cnoCnt++] = cno;
                    }
                    info.CNoAvr = PriraLorFuncs.GetAverageVal(m_CNoArray, cnoCnt);

                    DataGridViewRow row = dgSatsUse.Rows[c];
                    row.Cells[1].Value = info.Used.ToString();
                    // The in-view count comes from the GSV total, so it can exceed the number of
                    // satellites counted for C/No.
                    row.Cells[2].Value = gsv[c].nTotalNumSatsInView.ToString();
                    row.Cells[3].Value = info.CNoMin.ToString();
                    row.Cells[4].Value = info.CNoAvr.ToString("F1");
                    row.Cells[5].Value = info.CNoMax.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("UpdateDataOverview Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        // status fields are stored as character codes ('A' = 65)
        private static string CharCodeStr(int code)
        {
            // Codes above 0x20 print as their character, so 65 gives "A". Anything up to 0x20,
            // such as 0 for an unset field, prints as the number.
            return (code > 0x20) ? ((char)code).ToString() : code.ToString();
        }

        private void DataOverviewWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_DataOverviewClosingEvent(this, e);
        }
    }
}
