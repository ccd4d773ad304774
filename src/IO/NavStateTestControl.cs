/*
 * Watches GGA sentences to report when the fix turns on or off and when the sentence stream pauses
 * or resumes, and decides whether fix type and per-constellation tracked counts should be posted.
 * A one-second timer checks whether any GGA arrived since its last tick and, if not, feeds "" into
 * UpdateAndCheckState, which counts quiet seconds and after three reports a pause through
 * DataSrc.MsgContTimeout. The state fields are guarded by m_Lock because the System.Timers.Timer
 * handler runs on a thread-pool thread; CheckNavState and CheckTrkState take no lock.
 */
namespace PriraLor
{
    using System;
    using System.Timers;

    // Nav state & NMEA continuity test: follows the GGA fix field and the message flow
    internal class NavStateTestControl
    {
        private const int MSG_GAP_SEC = 3;    // seconds without GGA taken as a message pause
        /// <summary>
        /// Returned by CheckNavState and CheckTrkState when there is nothing to post.
        /// </summary>
        internal const int NO_POST = 99;

        private DataSrc theData;
        private System.Timers.Timer m_MsgGapTimer;
        private object m_Lock = new object();

        private bool m_Ready;
        private bool m_NavOn;
        private bool m_MsgPaused;
        private bool m_GGAReceived;
        private int m_GapSec;
        private int m_SeqNum;
        private string m_NmeaTag;
        private string m_UTCTime;
        private string m_Lat;
        private string m_Lon;
        private int m_FixStatus;
        private int m_LastNavType;
        private int[] m_LastTrkCount;

        public NavStateTestControl(DataSrc data)
        {
            theData = data;
            m_NmeaTag = "";
            m_UTCTime = "";
            m_Lat = "";
            m_Lon = "";
            // -1 differs from both 0 and 1, so the first change-only CheckNavState always posts.
            m_LastNavType = -1;
            m_LastTrkCount = new int[(int)SAT_SRC_TYPE.SRC_MAX];
            for (int i = 0; i < m_LastTrkCount.Length; i++)
            {
                // Likewise any first tracked count other than -1 counts as a change.
                m_LastTrkCount[i] = -1;
            }

            // Ticks every second, repeating until StopNavStateSvc stops it.
            m_MsgGapTimer = new System.Timers.Timer(1000);
            m_MsgGapTimer.Elapsed += new ElapsedEventHandler(MsgGapTimer_Elapsed);
            m_MsgGapTimer.AutoReset = true;
            m_MsgGapTimer.Start();
        }

        public bool Ready
        {
            get { return m_Ready; }
        }

        private void MsgGapTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            bool received;
            lock (m_Lock)
            {
                // Reading and clearing together under the lock means each tick judges only the
                // second since the previous tick.
                received = m_GGAReceived;
                m_GGAReceived = false;
            }
            if (received == false)
            {
                UpdateAndCheckState("");
            }
        }

        /// <summary>
        /// Field 6 of a GGA is taken as the fix value; a missing or non-numeric field gives 0,
        /// since TryParse sets fix to 0 when it fails.
        /// </summary>
        private static int GetFixField(string[] fields)
        {
            int fix = 0;
            if (fields.Length > 6)
            {
                Int32.TryParse(fields[6], out fix);
            }
            return fix;
        }

        // gga: a GGA sentence, or "" for a second without one
        public NavStateType UpdateAndCheckState(string gga)
        {
            NavStateType state = NavStateType.STATUS_NOCHANGE;
            bool msgPause = false;

            lock (m_Lock)
            {
                if (gga == "")
                {
                    m_GapSec++;
                    // The pause is reported once: m_MsgPaused stays true until the next GGA, and
                    // nothing is reported before the first GGA has set m_Ready. If GGAs stop,
                    // quiet ticks raise m_GapSec to 1, 2, 3, and the third flags the pause.
                    if ((m_Ready == true) && (m_MsgPaused == false) && (m_GapSec >= MSG_GAP_SEC))
                    {
                        m_MsgPaused = true;
                        msgPause = true;
                    }
                }
                else
                {
                    // Text before the first '$' and the checksum after '*' are dropped; with no
                    // '$', IndexOf gives -1 and Math.Max keeps the whole string.
                    string[] fields = gga.Substring(Math.Max(gga.IndexOf('$'), 0)).Split('*')[0].Split(',');
                    m_GGAReceived = true;
                    m_GapSec = 0;
                    m_NmeaTag = fields[0].TrimStart('$');
                    m_UTCTime = (fields.Length > 1) ? fields[1] : "";
                    // Value and hemisphere are joined, so "4807.038" and "N" become "4807.038N".
                    m_Lat = (fields.Length > 3) ? fields[2] + fields[3] : "";
                    m_Lon = (fields.Length > 5) ? fields[4] + fields[5] : "";
                    m_FixStatus = GetFixField(fields);

                    bool navOn = (m_FixStatus > 0);
                    // The first GGA only records the starting fix state and sets m_Ready, so it
                    // never reports a change.
                    if (m_Ready == false)
                    {
                        m_NavOn = navOn;
                        m_Ready = true;
                    }
                    else if (m_MsgPaused == true)
                    {
                        // If the fix also changed during the pause, m_NavOn is left as it was
                        // here, so that change is reported at the following GGA.
                        m_MsgPaused = false;
                        state = NavStateType.STATUS_MSG_RESUME;
                    }
                    else if (navOn != m_NavOn)
                    {
                        m_NavOn = navOn;
                        state = navOn ? NavStateType.STATUS_NAV_RESUME : NavStateType.STATUS_NAV_OFF;
                    }
                }
            }

            if (msgPause == true)
            {
                // Called after the lock is released, so m_Lock is not held while DataSrc runs.
                theData.MsgContTimeout();
            }
            return state;
        }

        // the record posted and logged for a state change
        public PostNavStatesEventArgs GetNavStatesData(int trigger)
        {
            lock (m_Lock)
            {
                // Taken under the same lock as the GGA fields, so the record and its number come
                // from one consistent snapshot.
                m_SeqNum++;
                return new PostNavStatesEventArgs(m_SeqNum, PriraLorFuncs.GetPCTimestamp(), trigger, m_NmeaTag,
                                                  m_UTCTime, m_Lat, m_Lon, m_FixStatus);
            }
        }

        // nav type (1 = fix, 0 = no fix) to post, or 99 for nothing to post
        public int CheckNavState(string gga, int updateSet)
        {
            // Unlike UpdateAndCheckState, this does not strip text before '$'; a fix value above 0
            // gives 1, anything else 0.
            int navType = (GetFixField(gga.Split('*')[0].Split(',')) > 0) ? 1 : 0;
            int result = NO_POST;

            // Continuous posts every call, change-only posts only when the value differs from the
            // last one, and any other setting never posts. In change-only mode the sequence 0, 0,
            // 1 gives 0, 99, 1.
            if ((updateSet == (int)NAV_TRK_UPDATE_TYPE.UPDATE_CONTINUOUS) ||
                ((updateSet == (int)NAV_TRK_UPDATE_TYPE.UPDATE_CHANGE_ONLY) && (navType != m_LastNavType)))
            {
                result = navType;
            }
            m_LastNavType = navType;
            return result;
        }

        // tracked satellite count of the constellation to post, or 99 for nothing to post
        public int CheckTrkState(SAT_SRC_TYPE satSrc, int satCount, int updateSet)
        {
            int result = NO_POST;

            if ((updateSet == (int)NAV_TRK_UPDATE_TYPE.UPDATE_CONTINUOUS) ||
                ((updateSet == (int)NAV_TRK_UPDATE_TYPE.UPDATE_CHANGE_ONLY) && (satCount != m_LastTrkCount[(int)satSrc])))
            {
                result = satCount;
            }
            // The last count is stored whether or not it was posted.
            m_LastTrkCount[(int)satSrc] = satCount;
            return result;
        }

        public void StopNavStateSvc()
        {
            System.Timers.Timer tmr = m_MsgGapTimer;
            // The field is cleared before stopping, so a second call finds null and does nothing.
            m_MsgGapTimer = null;
            if (null != tmr)
            {
                tmr.Stop();
                tmr.Dispose();
            }
        }
    }
}
