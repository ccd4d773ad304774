/*
 * A fixed-size panel that shows dead-reckoning state, step and calibration data read from an
 * NMEASTM object, and turns its two buttons and its closing into events for the owner. The
 * constructor pre-fills one grid with fifteen labelled rows and the other with four; the Update
 * methods only write the value column of those fixed rows, so label order and value order must
 * match. UpdateSTMDRState fills rows 0 to 7 and UpdateSTMDRStep rows 8 to 14 through SetRowValues,
 * while UpdateSTMDRCal writes and colours one row per calibration flag. Each refresh simply
 * overwrites the previous values.
 */
namespace PriraLor
{
    using System.Drawing;
    using System;
    using System.Windows.Forms;

    public partial class STMDRControlWnd : Form
    {
        /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void STMDRControlWndClosingEvHandler(System.Object sender, FormClosingEventArgs e);
        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event STMDRControlWndClosingEvHandler STMDRControlWndClosingEvent;
        /// <summary>   Delegate for the request to open the gyro data view.   </summary>
        public delegate void STMDRGyroViewEvHandler(System.Object sender, DialogBoxEventArgs e);
        /// <summary>
        /// Raised from the Gyro Data View button with the button text and 0 as DialogBoxEventArgs.
        /// </summary>
        public event STMDRGyroViewEvHandler STMDRGyroViewEvent;
        /// <summary>   Delegate for the request to clear the DR calibration.   </summary>
        public delegate void STMDRClearCalCmdEvHandler(System.Object sender, EventArgs e);
        /// <summary>
        /// Raised from the Clear DR Calibration button with the click's EventArgs passed on
        /// unchanged.
        /// </summary>
        public event STMDRClearCalCmdEvHandler STMDRClearCalCmdEvent;

        /// <summary>
        /// All three raise methods copy the event to a local before the null test, so a subscriber
        /// removed in between cannot cause a NullReferenceException.
        /// </summary>
        protected void raise_STMDRControlWndClosingEvent(System.Object value0, FormClosingEventArgs value1)
        {
            STMDRControlWndClosingEvHandler c = STMDRControlWndClosingEvent;
            if (c != null) {
                c(value0, value1);
            }
        }

        protected void raise_STMDRGyroViewEvent(System.Object value0, DialogBoxEventArgs value1)
        {
            STMDRGyroViewEvHandler c = STMDRGyroViewEvent;
            if (c != null) {
                c(value0, value1);
            }
        }

        protected void raise_STMDRClearCalCmdEvent(System.Object value0, EventArgs value1)
        {
            STMDRClearCalCmdEvHandler c = STMDRClearCalCmdEvent;
            if (c != null) {
                c(value0, value1);
            }
        }

        public STMDRControlWnd()
        {
            // If setup throws, the finally block disposes the half-built form before the exception
            // propagates.
            bool constructed = false;
            try
            {
                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "STMDRControlWnd";
                this.m_RestoreWindow.Parent = this;
                this.m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                // Labels are positional: entries 0 to 7 receive the values from UpdateSTMDRState
                // and 8 to 14 those from UpdateSTMDRStep, so adding or reordering a label means
                // changing DRSTATE_ROW, DRSTEP_ROW or the value arrays to match.
                foreach (string name in new string[] { "CPU Time Stamp", "Latitude", "Longitude", "Heading", "Speed",
                                                       "Gyro Offset", "Gyro Gain", "Odo Scale",
                                                       "Sample Count", "Ave Gyro Volts", "Gyro Noise", "Total Odo Step",
                                                       "Delta Odo Count", "Delta CPU Time", "Valid Odo" })
                {
                    this.dgDRState.Rows.Add(name, "");
                }
                // Same order as the flags array in UpdateSTMDRCal, whose index is used as the row
                // number.
                foreach (string name in new string[] { "DR", "Odo Gain", "Gyro Gain", "Gyro Offset" })
                {
                    this.dgDRCal.Rows.Add(name, "");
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

        public void UpdateSTMDRState(NMEASTM stmNmea)
        {
            try
            {
                DATA_DRSTATE drState = stmNmea.GetDRStateData();
                // Eight values go to rows 0 to 7: latitude and longitude with six decimals,
                // heading and speed with two, gyro and odometer terms with four.
                SetRowValues(DRSTATE_ROW, new string[] { drState.dCpuTimeStamp.ToString("F3"), drState.dLat.ToString("F6"),
                                                         drState.dLon.ToString("F6"), drState.fHeading.ToString("F2"),
                                                         drState.fSpeed.ToString("F2"), drState.dGyroOffset.ToString("F4"),
                                                         drState.dGyroGain.ToString("F4"), drState.dOdoScale.ToString("F4") });
            }
            catch (Exception eveX)
            {
                MessageBox.Show("UpdateSTMDRState Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void UpdateSTMDRStep(NMEASTM stmNmea)
        {
            try
            {
                DATA_DRSTEP drStep = stmNmea.GetDRStepData();
                // Seven values starting at row 8 end at row 14, the last of the fifteen rows; any
                // nonzero bValidOdo shows "Yes".
                SetRowValues(DRSTEP_ROW, new string[] { drStep.fSampleCount.ToString(), drStep.dAveGyroVolts.ToString("F4"),
                                                        drStep.dGyroNoise.ToString("F4"), drStep.fTotOdoStep.ToString(),
                                                        drStep.fDeltaOdoCount.ToString(), drStep.dDeltaCpuTime.ToString("F3"),
                                                        (drStep.bValidOdo != 0) ? "Yes" : "No" });
            }
            catch (Exception eveX)
            {
                MessageBox.Show("UpdateSTMDRStep Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void UpdateSTMDRCal(NMEASTM stmNmea)
        {
            try
            {
                DATA_DRCAL drCal = stmNmea.GetDRCalData();
                int[] calFlags = new int[] { drCal.bDrCalibed, drCal.bOdoGainCalibed, drCal.bGyroGainCalibed, drCal.bbGyroOffCalibed };

                for (int row = 0; row < calFlags.Length; row++)
                {
                    // Column 1 is the value column; the colour is set on each cell, so it stays
                    // until the next update changes it.
                    DataGridViewCell cell = this.dgDRCal.Rows[row].Cells[1];
                    cell.Value = (calFlags[row] != 0) ? "Calibrated" : "Not calibrated";
                    cell.Style.BackColor = (calFlags[row] != 0) ? Color.LightGreen : Color.MistyRose;
                }
            }
            catch (Exception eveX)
            {
                MessageBox.Show("UpdateSTMDRCal Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        /// <summary>
        /// Writes values[i] into column 1 of row firstRow + i with no bounds check, so an array
        /// longer than the rows left from firstRow throws partway, keeping the rows already
        /// written, and the caller's catch shows the message.
        /// </summary>
        private void SetRowValues(int firstRow, string[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                this.dgDRState.Rows[firstRow + i].Cells[1].Value = values[i];
            }
        }

        private void btnGyroView_Click(object sender, EventArgs e)
        {
            raise_STMDRGyroViewEvent(this, new DialogBoxEventArgs(this.btnGyroView.Text, 0));
        }

        private void btnClearCal_Click(object sender, EventArgs e)
        {
            raise_STMDRClearCalCmdEvent(this, e);
        }

        private void STMDRControlWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_STMDRControlWndClosingEvent(this, e);
        }

        /// <summary>
        /// DRSTEP_ROW is 8 because the state values fill the eight rows 0 to 7.
        /// </summary>
        const int DRSTATE_ROW = 0;
        const int DRSTEP_ROW = 8;

        WindowPlacement m_RestoreWindow;
    }
}
