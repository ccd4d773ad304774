/*
 * Shows a MO-DR control panel made of three read-only two-column grids and a set of buttons. The
 * constructor fixes the label rows, and the Update methods fill the value column by row index, so
 * each value array must keep the order and length of its label array. The buttons and the command
 * box do no work themselves; they only raise events for subscribers to act on. Owners call
 * UpdateMODRState and UpdateMOImu1T to refresh values, and ClearMODRStatesPanel to blank them,
 * while closing the form is forwarded through MODRControlWndClosingEvent.
 */
namespace PriraLor
{
    using System.Drawing;
    using System;
    using System.Windows.Forms;

    public partial class MODRControlWnd : Form
    {
        /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void MODRControlWndClosingEvHandler(System.Object sender, FormClosingEventArgs e);
        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event MODRControlWndClosingEvHandler MODRControlWndClosingEvent;
        /// <summary>   Delegates for the requests to open the MO-DR windows.   </summary>
        public delegate void MODRSetupEventHandler(System.Object sender, DialogBoxEventArgs e);
        public event MODRSetupEventHandler MODRSetupEvent;
        public delegate void MODRImu1TDataViewEventHandler(System.Object sender, DialogBoxEventArgs e);
        public event MODRImu1TDataViewEventHandler MODRImu1TDataViewEvent;
        public delegate void MODRImuRawDataViewEventHandler(System.Object sender, DialogBoxEventArgs e);
        public event MODRImuRawDataViewEventHandler MODRImuRawDataViewEvent;
        /// <summary>   Delegate for the request to send a MO-DR command.   </summary>
        public delegate void MODRSendCmdEventHandler(System.Object sender, StringTypeEventArgs e);
        public event MODRSendCmdEventHandler MODRSendCmdEvent;

        protected void raise_MODRControlWndClosingEvent(System.Object value0, FormClosingEventArgs value1)
        {
            // The event is copied to a local before the null check, so the check and the call use
            // the same handler list even if a subscriber detaches in between. The button handlers
            // below follow the same pattern.
            MODRControlWndClosingEvHandler c = MODRControlWndClosingEvent;
            if (c != null) {
                c(value0, value1);
            }
        }

        public MODRControlWnd()
        {
            // The flag stays false if InitializeComponent or the placement setup throws, so the
            // finally block disposes the partly built form before the exception leaves the
            // constructor.
            bool constructed = false;
            try
            {
                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "MODRControlWnd";
                this.m_RestoreWindow.Parent = this;
                this.m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                // These six rows are in the exact order in which UpdateMODRState writes its
                // calibration values. The value column stays empty until the first update.
                foreach (string name in new string[] { "Sensor", "Odometer", "Gyro Accuracy", "Gyro Offset",
                                                       "Acc Accuracy", "Acc Offset" })
                {
                    this.dgMODRCal.Rows.Add(name, "");
                }
                // These five rows match, by position, the five entries of statusVals in
                // UpdateMODRState.
                foreach (string name in new string[] { "UTC Time", "DR Status", "Heading Status", "Speed Status", "MO-DR Mode" })
                {
                    this.dgMODRStatus.Rows.Add(name, "");
                }
                // These twelve rows match, by position, the imu1TVals array in UpdateMOImu1T.
                foreach (string name in new string[] { "UTC Time", "Fix State", "Latitude", "Longitude", "Speed", "Heading",
                                                       "Sats In Use", "HDOP", "Odo SF", "Gyro Bias", "Pitch (rad)", "Roll (rad)" })
                {
                    this.dgMODRImu1T.Rows.Add(name, "");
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

        public void UpdateMODRState(NMEATELIT moNmea, CNMEAParserWin32 nmeaParser)
        {
            try
            {
                DATA_MODRSTATE modrState = moNmea.GetMODRStateData();
                uint[] calVals = new uint[] { modrState.iSensorCalib, modrState.iOdoCalib, modrState.iGyroCurateCalib,
                                              modrState.iGyroOfstCalib, modrState.iAccCurateCalib, modrState.iAccOfstCalib };
                for (int row = 0; row < calVals.Length; row++)
                {
                    DataGridViewCell cell = this.dgMODRCal.Rows[row].Cells[1];
                    cell.Value = calVals[row].ToString();
                    // Any non-zero calibration value is shaded light green and a zero is shaded
                    // misty rose; for example, an odometer value of 0 marks the Odometer row.
                    cell.Style.BackColor = (calVals[row] != 0) ? Color.LightGreen : Color.MistyRose;
                }

                // the MO-DR mode combines the GNSS fix of the output GGA with the DR status
                NP_DATA_GGA ggaData;
                nmeaParser.GetGPGGAData(out ggaData);
                // The mode comes from two flags: a GGA quality above 0 counts as a GNSS fix, and a
                // non-zero DR status counts as DR active. For example, quality 1 with DR status 0
                // gives MODR_GNSS_ONLY, while quality 0 with DR status 2 gives MODR_DR_ONLY.
                bool gnssFix = (ggaData.nGPSQuality > 0);
                bool drActive = (modrState.iDRStatus != 0);
                MODR_STATUS modrMode = gnssFix ? (drActive ? MODR_STATUS.MODR_GNSS_DR : MODR_STATUS.MODR_GNSS_ONLY)
                                               : (drActive ? MODR_STATUS.MODR_DR_ONLY : MODR_STATUS.MODR_IDLE);

                object[] statusVals = new object[] { modrState.sUTCTime, modrState.iDRStatus, modrState.iHeadingStatus,
                                                     modrState.iSpeedStatus, modrMode };
                for (int row = 0; row < statusVals.Length; row++)
                {
                    // ToString shows the enum member name for the mode. A null entry, such as a
                    // null sUTCTime, throws NullReferenceException; the catch reports it, and
                    // later rows keep their old values.
                    this.dgMODRStatus.Rows[row].Cells[1].Value = statusVals[row].ToString();
                }
            }
            catch (Exception eveX)
            {
                // Any failure, including a row index beyond the grid, is shown in a modal box
                // instead of reaching the caller.
                MessageBox.Show("UpdateMODRState Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void UpdateMOImu1T(NMEATELIT moNmea, CNMEAParserWin32 nmeaParser)
        {
            try
            {
                DATA_MODRIMU1T imu1T = moNmea.GetMODRImu1TData();
                // The fix indicator is cast to MODR_FIX_STATE, so the cell shows the member name
                // when the value matches a member and the plain number otherwise. Coordinates are
                // fixed to six decimals, so 12.3456789 becomes 12.345679.
                object[] imu1TVals = new object[] { imu1T.sUTCTime, (MODR_FIX_STATE)imu1T.nGGAFixInd,
                                                    imu1T.dLatitude.ToString("F6"), imu1T.dLongitude.ToString("F6"),
                                                    imu1T.fGSpeed, imu1T.fPHeading, imu1T.nGGANmSat, imu1T.fHDop,
                                                    imu1T.fDrOdoSf, imu1T.nGyBiasVal, imu1T.fAngRadPitch, imu1T.fAngRadRoll };
                for (int row = 0; row < imu1TVals.Length; row++)
                {
                    this.dgMODRImu1T.Rows[row].Cells[1].Value = imu1TVals[row].ToString();
                }
            }
            catch (Exception eveX)
            {
                MessageBox.Show("UpdateMOImu1T Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void ClearMODRStatesPanel()
        {
            foreach (DataGridView dgPanel in new DataGridView[] { this.dgMODRCal, this.dgMODRStatus, this.dgMODRImu1T })
            {
                foreach (DataGridViewRow row in dgPanel.Rows)
                {
                    // Color.Empty removes the calibration shading so the cell falls back to the
                    // grid's default colour; the label column is left as it is.
                    row.Cells[1].Value = "";
                    row.Cells[1].Style.BackColor = Color.Empty;
                }
            }
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            MODRSetupEventHandler c = MODRSetupEvent;
            if (c != null) {
                // The button caption is passed as the dialog text, so changing the caption in the
                // designer changes what subscribers receive.
                c(this, new DialogBoxEventArgs(this.btnSetup.Text, 0));
            }
        }

        private void btnImu1TView_Click(object sender, EventArgs e)
        {
            MODRImu1TDataViewEventHandler c = MODRImu1TDataViewEvent;
            if (c != null) {
                c(this, new DialogBoxEventArgs(this.btnImu1TView.Text, 0));
            }
        }

        private void btnImuRawView_Click(object sender, EventArgs e)
        {
            MODRImuRawDataViewEventHandler c = MODRImuRawDataViewEvent;
            if (c != null) {
                c(this, new DialogBoxEventArgs(this.btnImuRawView.Text, 0));
            }
        }

        private void btnSendCmd_Click(object sender, EventArgs e)
        {
            // Surrounding whitespace is trimmed and a blank box sends nothing. Because this button
            // is the form's AcceptButton, pressing Enter takes the same path. The box is not
            // cleared after sending, and the length passed is that of the trimmed text, e.g. 3 for
            // " ABC ".
            string cmdStr = this.txbCommand.Text.Trim();
            MODRSendCmdEventHandler c = MODRSendCmdEvent;
            if (c != null && cmdStr.Length > 0) {
                c(this, new StringTypeEventArgs(cmdStr, cmdStr.Length));
            }
        }

        private void MODRControlWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Subscribers get the original FormClosingEventArgs, so setting Cancel on it keeps the
            // form open.
            raise_MODRControlWndClosingEvent(this, e);
        }

        /// <summary>
        /// This placement helper is configured in the constructor with this form, its name and the
        /// settings path from RegiControl.
        /// </summary>
        WindowPlacement m_RestoreWindow;
    }
}
