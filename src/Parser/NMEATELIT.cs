/*
 * Keeps the latest decoded values of four proprietary dead-reckoning sentences and hands out
 * copies of them. ParseMODRMessage fills the matching record from split fields under m_DataLock,
 * and the Get methods copy under the same lock, so a reader never sees a half-filled record. For
 * the ID_DR_IO record it also posts a copy to DataSrc for engineering processing once SetEngProc
 * has enabled that. ResetMoDRData replaces all four records with new, empty ones.
 */
using System;

namespace PriraLor
{
    // Telit MO-DR proprietary sentences: $PTWSIMU (IMU raw), $PTWSBARO (barometer raw), $PTWSDR (DR state) and IMU1T.
    public class NMEATELIT
    {
        private DataSrc theData;
        /// <summary>
        /// Guards all four records; callers only ever receive copies, never the shared objects.
        /// </summary>
        private object m_DataLock;
        private bool m_EngProc;
        private DATA_MODRIMURAW m_ImuRawData;
        private DATA_BARORAW m_BaroRawData;
        private DATA_MODRSTATE m_MODRStateData;
        private DATA_MODRIMU1T m_Imu1TData;

        public NMEATELIT(DataSrc data)
        {
            theData = data;
            m_DataLock = new object();
            m_EngProc = false;
            ResetMoDRData();
        }

        public DATA_MODRIMURAW GetMODRImuRawData()
        {
            lock (m_DataLock) { return (DATA_MODRIMURAW)CNMEAParser.CopyData(m_ImuRawData); }
        }

        public DATA_BARORAW GetMODRBaroRawData()
        {
            lock (m_DataLock) { return (DATA_BARORAW)CNMEAParser.CopyData(m_BaroRawData); }
        }

        public DATA_MODRSTATE GetMODRStateData()
        {
            lock (m_DataLock) { return (DATA_MODRSTATE)CNMEAParser.CopyData(m_MODRStateData); }
        }

        public DATA_MODRIMU1T GetMODRImu1TData()
        {
            lock (m_DataLock) { return (DATA_MODRIMU1T)CNMEAParser.CopyData(m_Imu1TData); }
        }

        public void ResetMoDRData()
        {
            lock (m_DataLock)
            {
                m_ImuRawData = new DATA_MODRIMURAW();
                m_BaroRawData = new DATA_BARORAW();
                m_MODRStateData = new DATA_MODRSTATE();
                m_Imu1TData = new DATA_MODRIMU1T();
            }
        }

        public void SetEngProc(bool set)
        {
            m_EngProc = set;
        }

        // stores a MO-DR sentence (fields as CNMEAParser.GetFields gives them);
        // returns its ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID value, or -1 when it is not a MO-DR sentence
        public int ParseMODRMessage(string[] f)
        {
            DATA_MODRIMU1T imu1T = null;
            // f[0] holds the sentence ID, so the array must not be empty.
            int id = PriraLorFuncs.GetNMEAID(f[0]);
            lock (m_DataLock)
            {
                switch ((NMEA_MESSAGE_ID)id)
                {
                    case NMEA_MESSAGE_ID.ID_DR_POS:
                        // Filling starts at field 1, which skips the ID field.
                        CNMEAParser.FillFields(m_ImuRawData, f, 1);
                        break;
                    case NMEA_MESSAGE_ID.ID_DR_BARO:
                        CNMEAParser.FillFields(m_BaroRawData, f, 1);
                        break;
                    case NMEA_MESSAGE_ID.ID_DR_DETAIL:
                        CNMEAParser.FillFields(m_MODRStateData, f, 1);
                        break;
                    case NMEA_MESSAGE_ID.ID_DR_IO:
                        CNMEAParser.FillFields(m_Imu1TData, f, 1);
                        // Copied inside the lock, so the posting after the lock uses a snapshot
                        // that a later sentence cannot change.
                        imu1T = (DATA_MODRIMU1T)CNMEAParser.CopyData(m_Imu1TData);
                        break;
                    default:
                        // Any other ID leaves all records untouched and returns -1; leaving the
                        // lock block releases the lock.
                        return -1;
                }
            }
            if ((imu1T != null) && m_EngProc)
            {
                theData.PostForEngProcessing(imu1T, ENG_SRCDATA_TYPE.TELITIMU1T);
            }
            // The result is the ID's offset from ID_PSTMDRSTATE: an ID two above it gives 2.
            return id - (int)NMEA_MESSAGE_ID.ID_PSTMDRSTATE;
        }
    }
}
