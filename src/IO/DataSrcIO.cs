/*
 * Builds a nav-state record, appends it as a CSV line to the nav-state record file when that file
 * is open, then hands it to the main form on its UI thread.
 */
namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    public partial class DataSrc
    {
        // most bytes SerialIO reads from the port in one pass
        public const int SIO_BLOCK_BUFF_SIZE = 4096;

        public void PostAndLogNavStateTestData(int navState)
        {
            NavStateTestControl tmpNavCtrl;
            Fio tmpFileIO;
            PostNavStatesEventArgs e;
            string strLine;

            // Working on local copies means a field cleared elsewhere after its null test is not
            // dereferenced; with no test control nothing is logged or posted.
            tmpNavCtrl = navStateTestCtrl;
            if (tmpNavCtrl == null)
            {
                return;
            }
            e = tmpNavCtrl.GetNavStatesData(navState);

            tmpFileIO = fileIo;
            if ((tmpFileIO != null) && (tmpFileIO.IsNavStateRecordFileOpened() == true))
            {
                // GetNavStatesData numbers records from 1, so the header goes only before the
                // first record.
                if (e.SeqNum == 1)
                {
                    tmpFileIO.WriteNavStateRecordLog("SeqNum,PCTime,Trigger,NMEATag,UTCTime,Lat,Lon,FixStatus\r\n");
                }
                strLine = e.SeqNum.ToString() + "," + e.PcTime + "," + e.Trigger.ToString() + "," + e.NmeaTag + "," +
                          e.UtcTime + "," + e.Lat + "," + e.Lon + "," + e.FixStatus.ToString() + "\r\n";
                tmpFileIO.WriteNavStateRecordLog(strLine);
            }

            try
            {
                // Exceptions from Invoke are swallowed, so the logged line stands even if posting
                // fails.
                theForm.Invoke(((MainForm)theForm).PostNavStatesEvent, new object[1] { e });
            }
            catch (System.Exception)
            {
            }
        }
    }
}
