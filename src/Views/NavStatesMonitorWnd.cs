/*
 * Shows incoming navigation samples in a read-only grid, one row per distinct sample, keeping only
 * the most recent rows. The grid always ends with a blank row: the constructor adds it, and
 * PostNavStates fills that row and then appends a new blank one. m_PrevSeqNum and m_PrevUTCTime
 * remember the last sample written, so repeats are skipped. A close by the user only hides the
 * window; other closes are passed on through NavStatesMonitorClosingEvent.
 */
using System;
using System.Windows.Forms;

namespace PriraLor
{
    public partial class NavStatesMonitorWnd : Form
    {
        /// <summary>
        /// Sequence number and UTC time of the last row written. They start at 0 and empty, so a
        /// first sample with exactly those values is skipped.
        /// </summary>
        private int m_PrevSeqNum;
        private string m_PrevUTCTime;

        public delegate void NavStatesMonitorClosingEvHandler(object sender, FormClosingEventArgs e);
        public event NavStatesMonitorClosingEvHandler NavStatesMonitorClosingEvent;

        public NavStatesMonitorWnd()
        {
            InitializeComponent();

            m_PrevSeqNum = 0;
            m_PrevUTCTime = "";

            dgNavStatesMonitor.AllowUserToResizeColumns = true;

            // This is the blank row that the first PostNavStates call fills in.
            dgNavStatesMonitor.Rows.Add();
        }

        public void PostNavStates(PostNavStatesEventArgs e)
        {
            try
            {
                int index;
                int TempSeqNum;
                string strTempSeqNum = null;
                string TempPCTime = null;
                int TempTrigStatus;
                string strTempTrigStatus = null;
                string TempNMEATag = null;
                string TempUTCTime = null;
                string TempLat = null;
                string TempLon = null;
                int TempFixStatus;
                string strTempFixStatus = null;

                if (dgNavStatesMonitor.Rows.Count < 1)
                    return;

                TempSeqNum = e.SeqNum;
                strTempSeqNum = TempSeqNum.ToString();

                TempPCTime = e.PcTime;

                TempTrigStatus = e.Trigger;
                strTempTrigStatus = TempTrigStatus.ToString();

                TempNMEATag = e.NmeaTag;
                TempUTCTime = e.UtcTime;
                TempLat = e.Lat;
                TempLon = e.Lon;

                TempFixStatus = e.FixStatus;
                strTempFixStatus = TempFixStatus.ToString();

                index = dgNavStatesMonitor.Rows.Count;

                if (index > 0)
                {
                    // A sample is written only when its sequence number or its UTC time differs
                    // from the last one written.
                    if (e.SeqNum != m_PrevSeqNum || e.UtcTime != m_PrevUTCTime)
                    {
                        dgNavStatesMonitor.SuspendLayout();

                        // The target is the trailing blank row, one below the row count.
                        index -= 1;

                        dgNavStatesMonitor.Rows[index].Cells[0].Value = strTempSeqNum;
                        dgNavStatesMonitor.Rows[index].Cells[1].Value = TempPCTime;
                        dgNavStatesMonitor.Rows[index].Cells[2].Value = strTempTrigStatus;
                        dgNavStatesMonitor.Rows[index].Cells[3].Value = TempNMEATag;
                        dgNavStatesMonitor.Rows[index].Cells[4].Value = TempUTCTime;
                        dgNavStatesMonitor.Rows[index].Cells[5].Value = TempLat;
                        dgNavStatesMonitor.Rows[index].Cells[6].Value = TempLon;
                        dgNavStatesMonitor.Rows[index].Cells[7].Value = strTempFixStatus;

                        dgNavStatesMonitor.FirstDisplayedScrollingRowIndex = index;

                        //limited max number of total displayed rows to be 30; remove the first row when the count is beyond 30
                        if (dgNavStatesMonitor.Rows.Count > 30)
                            dgNavStatesMonitor.Rows.RemoveAt(0);

                        // Rows grow from 1 up to 31: 30 filled rows plus the blank one. Once 31
                        // rows exist, each new sample removes the oldest row before adding a
                        // blank, so the count stays at 31.
                        dgNavStatesMonitor.Rows.Add();

                        dgNavStatesMonitor.ResumeLayout();

                        m_PrevSeqNum = e.SeqNum;
                        m_PrevUTCTime = e.UtcTime;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not passed to the caller.
                MessageBox.Show("PostNavStates Error: \r\n" + this.GetType().FullName + " " + " object: " + ex.Message);
                return;
            }
        }

        private void NavStatesMonitorWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding and cancelling keeps the form and its rows alive, so the same window can be
            // shown again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }

            else
            {
                // For any other close reason the form is allowed to close, and any subscriber is
                // told first.
                if (NavStatesMonitorClosingEvent != null)
                    NavStatesMonitorClosingEvent(this, e);
            }
        }
    }
}
