/*
 * Manages two kinds of file. Six independent record files each log appended text or bytes, and one
 * replay file has its NMEA lines fed back into DataSrc by a UI timer. Each record file is created
 * fresh on open and flushed after every write. Each one is guarded by its own lock, so writers on
 * other threads and Close do not interleave. Replay reads the file on timer ticks, groups lines
 * into epochs by their UTC time field, and at end of file tells DataSrc whether any position
 * sentence was seen.
 */
namespace PriraLor
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class Fio : IDisposable
    {
        // one record (log) file; the writer threads and the UI thread share it
        private class RecordFile
        {
            private FileStream m_Stream;
            /// <summary>
            /// One lock per file, so a slow write to one log does not hold up the others.
            /// </summary>
            private object m_Lock = new object();

            public bool Open(string path, string method)
            {
                bool result = false;
                lock (m_Lock)
                {
                    Close();
                    try
                    {
                        // FileMode.Create truncates an existing file of that name; FileShare.Read
                        // lets other programs read the log while it is being written.
                        m_Stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read);
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        // On failure the stream stays null and false is returned; the caller's
                        // method name labels the message.
                        MessageBox.Show(method + " Error: \r\n" + typeof(Fio).FullName + " " + ex.Message);
                    }
                }
                return result;
            }

            public bool Close()
            {
                bool result = false;
                lock (m_Lock)
                {
                    if (null != m_Stream)
                    {
                        m_Stream.Close();
                        m_Stream = null;
                        // True only when a stream was actually open, so a second Close returns
                        // false.
                        result = true;
                    }
                }
                return result;
            }

            public bool IsOpened()
            {
                return (null != m_Stream);
            }

            public void Write(byte[] data, int len)
            {
                lock (m_Lock)
                {
                    if ((null != m_Stream) && (null != data))
                    {
                        m_Stream.Write(data, 0, len);
                        // Flushed on every write so the file on disk stays current if the program
                        // stops, at the cost of one flush per call.
                        m_Stream.Flush();
                    }
                }
            }

            public void Write(string str)
            {
                if (null != str)
                {
                    // Encoding.ASCII replaces any character outside ASCII with '?'.
                    byte[] data = Encoding.ASCII.GetBytes(str);
                    Write(data, data.Length);
                }
            }
        }

        protected DataSrc theData;

        private RecordFile m_MsgFile;
        private RecordFile m_RawDataFile;
        private RecordFile m_NavStateFile;
        private RecordFile m_TestModeFile;
        private RecordFile m_EngSatsInfoFile;
        private RecordFile m_EngPosStatsFile;

        private StreamReader m_ReplayReader;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so ticks run one at a time between
        /// other UI events.
        /// </summary>
        private System.Windows.Forms.Timer m_ReplayTimer;
        /// <summary>
        /// A line already read that began the next epoch; the next tick starts with it instead of
        /// reading a new line.
        /// </summary>
        private string m_PendingLine;
        /// <summary>
        /// UTC time of the epoch being fed, compared against each time-bearing line.
        /// </summary>
        private string m_EpochTime;
        /// <summary>
        /// Set when any non-ZDA sentence carries a time, and reported when the file ends.
        /// </summary>
        private bool m_PosSentenceFound;

        public Fio(DataSrc data)
        {
            theData = data;
            m_MsgFile = new RecordFile();
            m_RawDataFile = new RecordFile();
            m_NavStateFile = new RecordFile();
            m_TestModeFile = new RecordFile();
            m_EngSatsInfoFile = new RecordFile();
            m_EngPosStatsFile = new RecordFile();

            m_ReplayTimer = new System.Windows.Forms.Timer();
            // One epoch per second until SetReplayInterval changes it.
            m_ReplayTimer.Interval = 1000;
            m_ReplayTimer.Tick += new EventHandler(ReplayTimer_Tick);
        }

        #region Replay
        public bool OpenReplayFile(string path)
        {
            try
            {
                // Reopening stops and closes any previous replay first.
                CloseReplayFile();
                m_ReplayReader = new StreamReader(path, Encoding.ASCII);
                m_PendingLine = null;
                m_EpochTime = null;
                m_PosSentenceFound = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("OpenReplayFile Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
            // After a failed open the reader is still null from CloseReplayFile, so the result is
            // false.
            return (null != m_ReplayReader);
        }

        public bool CloseReplayFile()
        {
            bool result = false;
            m_ReplayTimer.Stop();
            if (null != m_ReplayReader)
            {
                m_ReplayReader.Close();
                m_ReplayReader = null;
                result = true;
            }
            return result;
        }

        public bool IsReplayFileOpened()
        {
            return (null != m_ReplayReader);
        }

        public void SetReplayInterval(int ms)
        {
            // Values of zero or below are ignored and the previous interval stays, because the
            // timer does not accept an interval below 1.
            if (ms > 0)
            {
                m_ReplayTimer.Interval = ms;
            }
        }

        public void StartPlayFile()
        {
            if (null != m_ReplayReader)
            {
                m_ReplayTimer.Start();
            }
        }

        public void StopPlayFile()
        {
            m_ReplayTimer.Stop();
        }

        public void RewindReplayFile()
        {
            StopPlayFile();
            if (null != m_ReplayReader)
            {
                // Seeking the base stream alone would leave the reader's buffered characters in
                // place; DiscardBufferedData drops them so the next ReadLine returns the file's
                // first line.
                m_ReplayReader.BaseStream.Seek(0, SeekOrigin.Begin);
                m_ReplayReader.DiscardBufferedData();
                m_PendingLine = null;
                m_EpochTime = null;
                m_PosSentenceFound = false;
            }
        }

        // UTC time field of a time-bearing sentence (GGA, RMC, GNS, GLL, ZDA), else null
        private string GetEpochTime(string line)
        {
            // Text before the '$' is skipped, so a line with a prefix still parses.
            int start = line.IndexOf('$');
            if (start < 0)
            {
                return null;
            }
            // Drops the checksum after '*' and splits on commas: "$GPGGA,120000.00,..." gives
            // fields[0] "$GPGGA" and fields[1] "120000.00".
            string[] fields = line.Substring(start).Split('*')[0].Split(',');
            // Only '$' plus a two-letter talker and a three-letter type passes, six characters in
            // all; longer proprietary ids return null here.
            if (fields[0].Length != 6)
            {
                return null;
            }
            // The talker is ignored, so GPGGA, GNGGA and GLGGA all match "GGA".
            string type = fields[0].Substring(3);
            int index = -1;
            if ((type == "GGA") || (type == "RMC") || (type == "GNS") || (type == "ZDA"))
            {
                index = 1;
            }
            else if (type == "GLL")
            {
                // In GLL the time follows latitude, N/S, longitude and E/W, so it is field 5.
                index = 5;
            }
            // An empty time field returns null, so such a line never starts a new epoch.
            if ((index < 0) || (fields.Length <= index) || (fields[index].Length == 0))
            {
                return null;
            }
            // ZDA carries time but no position, so it does not count as a position sentence.
            if (type != "ZDA")
            {
                m_PosSentenceFound = true;
            }
            return fields[index];
        }

        // feeds one epoch (the lines up to the next change of UTC time) per tick
        private void ReplayTimer_Tick(object sender, EventArgs e)
        {
            string line;
            string time;
            int count = 0;

            try
            {
                if (null == m_ReplayReader)
                {
                    m_ReplayTimer.Stop();
                    return;
                }

                // The held-back line from the last tick comes first.
                line = m_PendingLine;
                m_PendingLine = null;
                if (null == line)
                {
                    line = m_ReplayReader.ReadLine();
                }

                while (null != line)
                {
                    time = GetEpochTime(line);
                    if (null != time)
                    {
                        // The first fed line of a tick never splits, because count is still 0.
                        // With times 120000, 120000, 120001, the first two lines and any untimed
                        // lines between them are fed; the 120001 line is held in m_PendingLine and
                        // opens the next tick.
                        if ((count > 0) && (null != m_EpochTime) && (time != m_EpochTime))
                        {
                            m_PendingLine = line;
                            break;
                        }
                        m_EpochTime = time;
                    }
                    // Empty lines are neither sent nor counted.
                    if (line.Length > 0)
                    {
                        // ReadLine strips the line end, so CR LF is added back and the length
                        // includes those two bytes.
                        theData.ReadNMEA(line + "\r\n", (uint)(line.Length + 2));
                        count++;
                    }
                    line = m_ReplayReader.ReadLine();
                }

                // Null only when the file ran out, not after the break above.
                if (null == line)
                {
                    CloseReplayFile();
                    // Passes 0 when a position sentence was seen and 1 otherwise; CloseReplayFile
                    // does not reset that flag, so the value is still correct here.
                    theData.ReplayFileComplete(m_PosSentenceFound ? 0 : 1);
                }
            }
            catch (Exception ex)
            {
                // Stopped before the message box, since the box pumps messages and the timer would
                // otherwise keep ticking into the same error.
                m_ReplayTimer.Stop();
                MessageBox.Show("ReplayTimer_Tick Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }
        #endregion

        #region Record files
        /// <summary>
        /// Each Open, Close, IsOpened and Write pair below delegates to its own RecordFile; the
        /// method name passed in labels error messages.
        /// </summary>
        public bool OpenMsgRecordFile(string path)
        {
            return m_MsgFile.Open(path, "OpenMsgRecordFile");
        }

        public bool CloseMsgRecordFile()
        {
            return m_MsgFile.Close();
        }

        public bool IsMsgRecordFileOpened()
        {
            return m_MsgFile.IsOpened();
        }

        public void WriteMsgRecordLog(string str)
        {
            m_MsgFile.Write(str);
        }

        public bool OpenRawDataRecordFile(string path)
        {
            return m_RawDataFile.Open(path, "OpenRawDataRecordFile");
        }

        public bool CloseRawDataRecordFile()
        {
            return m_RawDataFile.Close();
        }

        public bool IsRawDataRecordFileOpened()
        {
            return m_RawDataFile.IsOpened();
        }

        public void WriteRawDataRecordLog(byte[] data, int len)
        {
            m_RawDataFile.Write(data, len);
        }

        public void WriteRawDataRecordLog(string str)
        {
            m_RawDataFile.Write(str);
        }

        public bool OpenNavStateRecordFile(string path)
        {
            return m_NavStateFile.Open(path, "OpenNavStateRecordFile");
        }

        public bool CloseNavStateRecordFile()
        {
            return m_NavStateFile.Close();
        }

        public bool IsNavStateRecordFileOpened()
        {
            return m_NavStateFile.IsOpened();
        }

        public void WriteNavStateRecordLog(string str)
        {
            m_NavStateFile.Write(str);
        }

        public bool OpenTestModeRecordFile(string path)
        {
            return m_TestModeFile.Open(path, "OpenTestModeRecordFile");
        }

        public bool CloseTestModeRecordFile()
        {
            return m_TestModeFile.Close();
        }

        public bool IsTestModeRecordFileOpened()
        {
            return m_TestModeFile.IsOpened();
        }

        public void WriteTestModeRecordLog(string str)
        {
            m_TestModeFile.Write(str);
        }

        public bool OpenEngSatsInfoFile(string path)
        {
            return m_EngSatsInfoFile.Open(path, "OpenEngSatsInfoFile");
        }

        public bool CloseEngSatsInfoFile()
        {
            return m_EngSatsInfoFile.Close();
        }

        public bool IsEngSatsInfoFileOpened()
        {
            return m_EngSatsInfoFile.IsOpened();
        }

        public void WriteEngSatsInfoLog(string str)
        {
            m_EngSatsInfoFile.Write(str);
        }

        public bool OpenEngPosStatsFile(string path)
        {
            return m_EngPosStatsFile.Open(path, "OpenEngPosStatsFile");
        }

        public bool CloseEngPosStatsFile()
        {
            return m_EngPosStatsFile.Close();
        }

        public bool IsEngPosStatsFileOpened()
        {
            return m_EngPosStatsFile.IsOpened();
        }

        public void WriteEngPosStatsLog(string str)
        {
            m_EngPosStatsFile.Write(str);
        }
        #endregion

        public void Close()
        {
            // Replay stops first, then each record file closes; closing one that is already closed
            // only returns false.
            CloseReplayFile();
            m_MsgFile.Close();
            m_RawDataFile.Close();
            m_NavStateFile.Close();
            m_TestModeFile.Close();
            m_EngSatsInfoFile.Close();
            m_EngPosStatsFile.Close();
        }

        protected virtual void Dispose(bool bDispose)
        {
            if (bDispose)
            {
                Close();
                // The timer is disposed only here, so after Close alone a replay file can still be
                // opened and played.
                m_ReplayTimer.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
