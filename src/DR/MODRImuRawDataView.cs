/*
 * Logs raw IMU and barometer readings as scrolling tables. Each call to UpdateMOImuRaw or
 * UpdateBaroRaw appends one row to its grid, keeps only the newest MAX_VIEW_ROWS rows and scrolls
 * to the latest one. While the Pause toggle is checked, both update methods drop incoming
 * readings, until the user unchecks it or ReleaseViewPause is called.
 */
namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    public partial class MODRImuRawDataView : Form
    {
        /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void MODRImuRawDataViewClosingEventHandler(System.Object sender, FormClosingEventArgs e);
        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event MODRImuRawDataViewClosingEventHandler MODRImuRawDataViewClosingEvent;

        protected void raise_MODRImuRawDataViewClosingEvent(System.Object value0, FormClosingEventArgs value1)
        {
            MODRImuRawDataViewClosingEventHandler c = MODRImuRawDataViewClosingEvent;
            if (c != null) {
                c(value0, value1);
            }
        }

        public MODRImuRawDataView()
        {
            // The finally block disposes the partly built form if setup throws. No rows are
            // pre-filled, because a row is appended for each reading.
            bool constructed = false;
            try
            {
                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "MODRImuRawDataView";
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

        public void UpdateMOImuRaw(NMEATELIT moNmea)
        {
            try
            {
                // While paused, the reading is not fetched at all, so nothing is buffered and
                // those samples never appear.
                if (this.chbPause.Checked == false)
                {
                    DATA_MODRIMURAW imuRaw = moNmea.GetMODRImuRawData();
                    // These eleven values line up with the eleven columns built in the designer,
                    // from UTC Time to Mag Z.
                    AddDataRow(this.dgImuRaw, new object[] { imuRaw.sUTCTime, imuRaw.iImuSenTemp,
                                                             imuRaw.iGyroX, imuRaw.iGyroY, imuRaw.iGyroZ,
                                                             imuRaw.iAccX, imuRaw.iAccY, imuRaw.iAccZ,
                                                             imuRaw.iMagX, imuRaw.iMagY, imuRaw.iMagZ });
                }
            }
            catch (Exception eveX)
            {
                MessageBox.Show("UpdateMOImuRaw Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void UpdateBaroRaw(NMEATELIT moNmea)
        {
            try
            {
                if (this.chbPause.Checked == false)
                {
                    DATA_BARORAW baroRaw = moNmea.GetMODRBaroRawData();
                    // These are three values for the three columns UTC Time, Baro Temp and
                    // Pressure.
                    AddDataRow(this.dgBaroRaw, new object[] { baroRaw.sUTCTime, baroRaw.iBaroSenTemp, baroRaw.dBarom });
                }
            }
            catch (Exception eveX)
            {
                MessageBox.Show("UpdateBaroRaw Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

        public void ReleaseViewPause()
        {
            // Unchecking the toggle resumes appending on the next update call.
            this.chbPause.Checked = false;
        }

        private void AddDataRow(DataGridView dgView, object[] values)
        {
            dgView.Rows.Add(values);
            //limited max number of total displayed rows; remove the first row when the count is beyond
            if (dgView.Rows.Count > MAX_VIEW_ROWS)
            {
                // With the limit of 30, adding a 31st row makes the count 31, so the oldest row at
                // index 0 is removed and 30 remain.
                dgView.Rows.RemoveAt(0);
            }
            // Scrolling to the last index keeps the newest reading in view after each append.
            dgView.FirstDisplayedScrollingRowIndex = dgView.Rows.Count - 1;
        }

        private void MODRImuRawDataView_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_MODRImuRawDataViewClosingEvent(this, e);
        }

        const int MAX_VIEW_ROWS = 30;

        WindowPlacement m_RestoreWindow;
    }
}
