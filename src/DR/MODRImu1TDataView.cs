/*
 * Shows one snapshot of MO-DR IMU1T data split across two read-only grids, a GNSS pane and a DR
 * pane. Each pane has a label column fixed in the constructor and a value column that
 * UpdateMOImu1T overwrites. FillPane writes values by row position, so each value array in
 * UpdateMOImu1T must list its fields in the same order as the labels: 28 for the GNSS pane and 30
 * for the DR pane. ClearIMU1TPanes blanks the values, and closing the form is forwarded through
 * MODRImu1TDataViewClosingEvent.
 */
namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    public partial class MODRImu1TDataView : Form
    {
        /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void MODRImu1TDataViewClosingEvHandler(System.Object sender, FormClosingEventArgs e);
        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event MODRImu1TDataViewClosingEvHandler MODRImu1TDataViewClosingEvent;

        protected void raise_MODRImu1TDataViewClosingEvent(System.Object value0, FormClosingEventArgs value1)
        {
            // The local copy keeps the null check and the call on the same handler list.
            MODRImu1TDataViewClosingEvHandler c = MODRImu1TDataViewClosingEvent;
            if (c != null) {
                c(value0, value1);
            }
        }

        public MODRImu1TDataView()
        {
            // If setup throws before the flag is set, the finally block disposes the partly built
            // form before the exception propagates.
            bool constructed = false;
            try
            {
                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "MODRImu1TDataView";
                this.m_RestoreWindow.Parent = this;
                this.m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                // These are the 28 GNSS labels, and their order must match the first FillPane
                // call.
                foreach (string name in new string[] { "UTC Time", "RMC Status", "Latitude", "Longitude", "GNSS Speed",
                                                       "GNSS Course", "Velocity", "DR Course", "Heading", "Distance",
                                                       "V GNSS Gap", "H GNSS Gap", "GGA Fix", "GSA Fix", "GGA Sats",
                                                       "HDOP", "PDOP", "VDOP", "GDOP", "EHPE", "Major Axis", "Minor Axis",
                                                       "Ellipse Angle", "N Cov", "E Cov", "V Cov", "Mag Var E/W", "Mode" })
                {
                    this.dgGNSSPane.Rows.Add(name, "");
                }
                // These are the 30 DR labels, matched in order by the second FillPane call.
                foreach (string name in new string[] { "Speed Pulse", "Rear Info", "Gyro 1s Value", "DR Odo SF", "Offset Z",
                                                       "DR Heading Gap", "Heading Status", "Odo Cal", "Gyro Bias",
                                                       "Stop Condition", "Vehicle Stop Condition", "G Speed Value",
                                                       "GPS Heading Error", "Version", "DM G Speed", "Offset Ay", "FM Az",
                                                       "M Ay", "Vm", "DM Ay", "Dir Axis", "M Az2", "M Ay2", "DM G Speed 1",
                                                       "Den Cal Pitch", "Den Cal Roll", "Pitch (rad)", "Roll (rad)",
                                                       "SNR Average", "Pressure" })
                {
                    this.dgDRPane.Rows.Add(name, "");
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

        public void UpdateMOImu1T(NMEATELIT moNmea, CNMEAParserWin32 nmeaParser)
        {
            try
            {
                DATA_MODRIMU1T imu1T = moNmea.GetMODRImu1TData();
                // Character codes are cast to char so the cell shows the character rather than its
                // number. Latitude and longitude are fixed to six decimals.
                FillPane(this.dgGNSSPane, new object[] { imu1T.sUTCTime, (char)imu1T.cRmcFixVal, imu1T.dLatitude.ToString("F6"),
                                                         imu1T.dLongitude.ToString("F6"), imu1T.fGSpeed, imu1T.fGCourse,
                                                         imu1T.fVelMeter, imu1T.fDCourse, imu1T.fPHeading, imu1T.fDistance,
                                                         imu1T.fVgpGab, imu1T.fHGPGap, imu1T.nGGAFixInd, imu1T.nGSAFixStatus,
                                                         imu1T.nGGANmSat, imu1T.fHDop, imu1T.fPDop, imu1T.fVDop, imu1T.fGDop,
                                                         imu1T.fEhpE, imu1T.fMajAxis, imu1T.fMinAxis, imu1T.fGAngle,
                                                         imu1T.fGNCov, imu1T.fGECov, imu1T.fGVcov,
                                                         (char)imu1T.rmcMagEWCode, (char)imu1T.rmcV3Code });
                // If this list were longer than the 30 DR rows, FillPane would throw after the
                // GNSS pane was already written, leaving that pane updated and the DR pane only
                // partly filled.
                FillPane(this.dgDRPane, new object[] { imu1T.nSpdPulse, imu1T.nRearInf, imu1T.fAftGy1sVal, imu1T.fDrOdoSf,
                                                       imu1T.nOffsetZ, imu1T.fDrHdgGab, imu1T.nTempHdgStatus, imu1T.nOdoCal,
                                                       imu1T.nGyBiasVal, imu1T.nStopCondi, imu1T.nVehStopCondi, imu1T.fGSpdVal,
                                                       imu1T.nGPSHdPEr, imu1T.fVersion, imu1T.fDmGSpd, imu1T.nOffsetAy,
                                                       imu1T.fFmAz, imu1T.fMAy, imu1T.fVm, imu1T.fDmAy, imu1T.nDirAxis,
                                                       imu1T.fMAz2, imu1T.fMAy2, imu1T.fDmGSpd1, imu1T.fDenCalPitch,
                                                       imu1T.fDenCalRoll, imu1T.fAngRadPitch, imu1T.fAngRadRoll,
                                                       imu1T.nSnrAvgInt, imu1T.fPrssHps });
            }
            catch (Exception eveX)
            {
                // Failures are shown in a modal box instead of being passed to the caller.
                MessageBox.Show("UpdateMOImu1T Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void ClearIMU1TPanes()
        {
            foreach (DataGridView dgPane in new DataGridView[] { this.dgGNSSPane, this.dgDRPane })
            {
                foreach (DataGridViewRow row in dgPane.Rows)
                {
                    // Only the value column is blanked; the labels stay, and this view sets no
                    // cell colours.
                    row.Cells[1].Value = "";
                }
            }
        }

        private void FillPane(DataGridView dgPane, object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                // Row i receives values[i] as text. A null entry throws NullReferenceException and
                // an index past the last row throws ArgumentOutOfRangeException; UpdateMOImu1T
                // catches both. A shorter array leaves the remaining rows holding their previous
                // values.
                dgPane.Rows[i].Cells[1].Value = values[i].ToString();
            }
        }

        private void MODRImu1TDataView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The original args are passed through, so a subscriber that sets Cancel keeps the
            // form open.
            raise_MODRImu1TDataViewClosingEvent(this, e);
        }

        /// <summary>
        /// This placement helper is set up in the constructor with this form, its name and the
        /// settings path.
        /// </summary>
        WindowPlacement m_RestoreWindow;
    }
}
