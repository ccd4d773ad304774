/*
 * A fixed-size window that shows a rolling log of raw three-axis gyro and accelerometer samples,
 * plus the latest odometer value and direction, each read from an NMEASTM object passed in by the
 * caller. While the Pause toggle is pressed the three Update methods do nothing, so samples are
 * dropped rather than queued; ReleaseViewPause lets the owner unpress it. Grid rows go through
 * AddDataRow, which caps each grid and keeps the newest row in view. Closing is forwarded to
 * subscribers with the same FormClosingEventArgs, so a handler can set Cancel to keep the window
 * open.
 */
namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    public partial class STMDR3DGyroDataView : Form
    {
        /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void STMDRGyroViewClosingEvHandler(System.Object sender, FormClosingEventArgs e);
        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event STMDRGyroViewClosingEvHandler STMDRGyroViewClosingEvent;

        protected void raise_STMDRGyroViewClosingEvent(System.Object value0, FormClosingEventArgs value1)
        {
            // Copying the event to a local first means a subscriber removed between the null test
            // and the call cannot cause a NullReferenceException.
            STMDRGyroViewClosingEvHandler c = STMDRGyroViewClosingEvent;
            if (c != null) {
                c(value0, value1);
            }
        }

        public STMDR3DGyroDataView()
        {
            // If InitializeComponent or the placement setup throws, the finally block disposes the
            // half-built form before the exception propagates; on success the flag skips that.
            bool constructed = false;
            try
            {
                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "STMDR3DGyroDataView";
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

        public void UpdateSTM3DGyro(NMEASTM stmNmea)
        {
            try
            {
                if (this.chbPause.Checked == false)
                {
                    DATA_DR3DGYRO gyroData = stmNmea.GetDR3DGyroData();
                    // The CPU time keeps three decimals, so 12.3456 shows as "12.346"; the raw
                    // axis values use default formatting.
                    AddDataRow(this.dgGyro, new object[] { gyroData.dCpuTimeStamp.ToString("F3"), gyroData.dRawX.ToString(),
                                                           gyroData.dRawY.ToString(), gyroData.dRawZ.ToString() });
                }
            }
            catch (Exception eveX)
            {
                // Any exception, including one from the NMEASTM getter, ends in a message box
                // instead of reaching the caller, so each failing update shows its own box.
                MessageBox.Show("UpdateSTM3DGyro Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void UpdateSTMOdoData(NMEASTM stmNmea)
        {
            try
            {
                if (this.chbPause.Checked == false)
                {
                    DATA_DR3DGYRO gyroData = stmNmea.GetDR3DGyroData();
                    this.txbOdometer.Text = gyroData.dOdometer.ToString();
                    // Any nonzero bReverse counts as reverse, not just 1.
                    this.txbReverse.Text = (gyroData.bReverse != 0) ? "Reverse" : "Forward";
                }
            }
            catch (Exception eveX)
            {
                MessageBox.Show("UpdateSTMOdoData Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void UpdateSTM3DAcc(NMEASTM stmNmea)
        {
            try
            {
                if (this.chbPause.Checked == false)
                {
                    DATA_DR3DACC accData = stmNmea.GetDR3DAccData();
                    AddDataRow(this.dgAcc, new object[] { accData.dCpuTimeStamp.ToString("F3"), accData.dRawX.ToString(),
                                                          accData.dRawY.ToString(), accData.dRawZ.ToString() });
                }
            }
            catch (Exception eveX)
            {
                MessageBox.Show("UpdateSTM3DAcc Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void ReleaseViewPause()
        {
            // Updates resume at the next Update call; samples dropped during the pause are not
            // recovered.
            this.chbPause.Checked = false;
        }

        private void AddDataRow(DataGridView dgView, object[] values)
        {
            // With MAX_VIEW_ROWS at 30, the 31st add gives 31 rows and RemoveAt(0) brings it back
            // to 30, so the oldest row scrolls off.
            dgView.Rows.Add(values);
            //limited max number of total displayed rows; remove the first row when the count is beyond
            if (dgView.Rows.Count > MAX_VIEW_ROWS)
            {
                dgView.Rows.RemoveAt(0);
            }
            // A row was just added, so Count is at least 1 and the index is never negative.
            dgView.FirstDisplayedScrollingRowIndex = dgView.Rows.Count - 1;
        }

        private void STMDR3DGyroDataView_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_STMDRGyroViewClosingEvent(this, e);
        }

        const int MAX_VIEW_ROWS = 30;

        WindowPlacement m_RestoreWindow;
    }
}
