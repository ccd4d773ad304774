/*
 * Standard NMEA sentences are parsed into stores: GetFields splits a sentence, and the Parse
 * methods write the GGA, GSA, RMC and four per-constellation GSV stores in place while the caller
 * holds m_DataLock. The getters take the same lock and hand out deep copies made by CopyData, so
 * nothing outside ever holds a live store. GSV parts collect in a work store and replace the
 * constellation store only on the last part, and both GSA and GSV recompute the used-in-solution
 * flags. For TTFF, SetTTFFPending starts the stopwatch and CheckTTFF, called after each parse,
 * waits for a lost fix and then for the first GGA fix.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace PriraLor
{
    // Standard NMEA sentence parsing (GGA, GSA, GSV, RMC of the GP/GN talkers and the per constellation GSV),
    // the data stores the views read through the getters, TTFF measurement and the front window update sources.
    public class CNMEAParser
    {
        /// <summary>
        /// These index every per-constellation array, and GSV_MAX sizes them; ParseGSA relies on
        /// GP, GL, GA, BD being 0 to 3, so an NMEA 4.10 system id 1 to 4 maps to index sysId - 1.
        /// </summary>
        protected const int GSV_GP = 0;
        protected const int GSV_GL = 1;
        protected const int GSV_GA = 2;
        protected const int GSV_BD = 3;
        protected const int GSV_MAX = 4;

        /// <summary>
        /// Guards every store and the TTFF state; the Parse methods and CheckTTFF do not lock, so
        /// their caller must hold it.
        /// </summary>
        protected object m_DataLock;
        protected NP_DATA_GGA m_GGAData;
        protected NP_DATA_GSA m_GSAData;
        protected NP_DATA_RMC m_RMCData;
        protected NP_DATA_GSV[] m_GSVData;
        /// <summary>
        /// GSV parts of the cycle in progress; only the last part copies them into m_GSVData.
        /// </summary>
        protected NP_DATA_GSV[] m_GSVWork;
        /// <summary>
        /// Number of satellites already written into the work store of each constellation, at most
        /// 48.
        /// </summary>
        protected int[] m_GSVWorkCount;
        /// <summary>
        /// Part number expected next for each constellation; 1 means no multi-part GSV is open.
        /// </summary>
        protected int[] m_GSVNextMsg;
        protected MODULE_SEL_TYPE m_ChipsetVendor;
        protected NMEA_VER_STD m_NmeaVer;
        protected bool m_AutoDetSet;

        /// <summary>
        /// Registration count for each update source, locked on the array itself and not on
        /// m_DataLock.
        /// </summary>
        private int[] m_UpdateSrcCount;
        private bool m_TTFFPending;
        private RESTART_DET_TYPE m_RestartDet;
        private Stopwatch m_TTFFWatch;

        public CNMEAParser()
        {
            m_DataLock = new object();
            m_UpdateSrcCount = new int[(int)FRONT_UPDATE_SRC.SRC_MAX];
            m_ChipsetVendor = MODULE_SEL_TYPE.TYPE_NONE;
            m_NmeaVer = NMEA_VER_STD.VER_NONE;
            m_AutoDetSet = false;
            m_TTFFPending = false;
            m_RestartDet = RESTART_DET_TYPE.DET_NONE;
            ClearStores();
        }

        protected void ClearStores()
        {
            lock (m_DataLock)
            {
                m_GGAData = new NP_DATA_GGA();
                m_GSAData = new NP_DATA_GSA();
                m_RMCData = new NP_DATA_RMC();
                m_GSVData = new NP_DATA_GSV[GSV_MAX];
                m_GSVWork = new NP_DATA_GSV[GSV_MAX];
                m_GSVWorkCount = new int[GSV_MAX];
                m_GSVNextMsg = new int[GSV_MAX];
                for (int i = 0; i < GSV_MAX; i++)
                {
                    m_GSVData[i] = new NP_DATA_GSV();
                    m_GSVWork[i] = new NP_DATA_GSV();
                    // Part 1 is expected first, so a stream that starts in the middle of a GSV
                    // cycle is rejected until a part 1 arrives.
                    m_GSVNextMsg[i] = 1;
                }
            }
        }

        public void SetAutoDetCount(bool set)
        {
            m_AutoDetSet = set;
        }

        public void SetTTFFPending()
        {
            lock (m_DataLock)
            {
                // The stopwatch starts at the request, so the reported TTFF also covers the time
                // before the restart is seen.
                m_TTFFWatch = Stopwatch.StartNew();
                m_RestartDet = RESTART_DET_TYPE.DET_NONE;
                m_TTFFPending = true;
            }
        }

        public void StopTTFFProc()
        {
            lock (m_DataLock)
            {
                m_TTFFPending = false;
                m_RestartDet = RESTART_DET_TYPE.DET_NONE;
            }
        }

        public void RegisterUpdateSrc(FRONT_UPDATE_SRC src)
        {
            lock (m_UpdateSrcCount)
            {
                // Registrations are counted, so a source registered twice stays registered until
                // it is deregistered twice.
                m_UpdateSrcCount[(int)src]++;
            }
        }

        public void DeRegisterUpdateSrc(FRONT_UPDATE_SRC src)
        {
            lock (m_UpdateSrcCount)
            {
                // The count never goes below zero; a deregistration without a matching
                // registration is ignored.
                if (m_UpdateSrcCount[(int)src] > 0)
                {
                    m_UpdateSrcCount[(int)src]--;
                }
            }
        }

        protected bool IsUpdateSrcRegistered(FRONT_UPDATE_SRC src)
        {
            lock (m_UpdateSrcCount)
            {
                // SRC_NONE never counts as registered, even if it has been registered.
                return (src != FRONT_UPDATE_SRC.SRC_NONE) && (m_UpdateSrcCount[(int)src] > 0);
            }
        }

        public void SetNewGGA(int value)
        {
            lock (m_DataLock)
            {
                m_GGAData.bNewGGA = value;
            }
        }

        public void SetNMEAVersion(NMEA_VER_STD ver)
        {
            m_NmeaVer = ver;
        }

        public void SetChipsetVendorInParser(MODULE_SEL_TYPE type)
        {
            m_ChipsetVendor = type;
        }

        #region Getters (snapshot copies)

        public void GetGPGGAData(out NP_DATA_GGA data)
        {
            // The caller gets a deep copy, so changing it does not touch the store and later
            // parses do not change it.
            lock (m_DataLock) { data = (NP_DATA_GGA)CopyData(m_GGAData); }
        }

        public void GetGPGSAData(out NP_DATA_GSA data)
        {
            lock (m_DataLock) { data = (NP_DATA_GSA)CopyData(m_GSAData); }
        }

        public void GetGPRMCData(out NP_DATA_RMC data)
        {
            lock (m_DataLock) { data = (NP_DATA_RMC)CopyData(m_RMCData); }
        }

        public void GetGPGSVData(out NP_DATA_GSV data)
        {
            lock (m_DataLock) { data = (NP_DATA_GSV)CopyData(m_GSVData[GSV_GP]); }
        }

        public void GetGLGSVData(out NP_DATA_GSV data)
        {
            lock (m_DataLock) { data = (NP_DATA_GSV)CopyData(m_GSVData[GSV_GL]); }
        }

        public void GetGAGSVData(out NP_DATA_GSV data)
        {
            lock (m_DataLock) { data = (NP_DATA_GSV)CopyData(m_GSVData[GSV_GA]); }
        }

        public void GetBDGSVData(out NP_DATA_GSV data)
        {
            lock (m_DataLock) { data = (NP_DATA_GSV)CopyData(m_GSVData[GSV_BD]); }
        }

        // deep copy of the public fields of a data class (arrays and nested data classes included)
        internal static object CopyData(object src)
        {
            // Strings cannot be changed and value types are copied on assignment, so these are
            // returned as they are.
            if ((src == null) || (src is ValueType) || (src is string))
            {
                return src;
            }
            if (src is Array)
            {
                // Clone gives a shallow array of the same type and length; each element is then
                // replaced by its own deep copy.
                Array arr = (Array)((Array)src).Clone();
                for (int i = 0; i < arr.Length; i++)
                {
                    arr.SetValue(CopyData(arr.GetValue(i)), i);
                }
                return arr;
            }
            // The type needs a public parameterless constructor; only public instance fields are
            // copied, so private fields and properties keep their constructor values.
            object dst = Activator.CreateInstance(src.GetType());
            foreach (FieldInfo f in src.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                f.SetValue(dst, CopyData(f.GetValue(src)));
            }
            return dst;
        }

        #endregion

        #region Sentence helpers

        // "$...*hh": true when the XOR of the characters between '$' and '*' equals hh
        public static bool IsChecksumValid(string sentence)
        {
            int star = sentence.LastIndexOf('*');
            // Rejects sentences shorter than four characters, without a leading '$', without '*',
            // or with fewer than two characters after '*'. Example: "$A*41" has star 2 and sum 'A'
            // = 0x41, so it is valid.
            if ((sentence.Length < 4) || (sentence[0] != '$') || (star < 1) || (star + 3 > sentence.Length))
            {
                return false;
            }
            int sum = 0;
            for (int i = 1; i < star; i++)
            {
                sum ^= sentence[i];
            }
            int hh;
            // Only the two characters after '*' are read, so a trailing "\r\n" does not matter;
            // the hex parse accepts either letter case.
            return int.TryParse(sentence.Substring(star + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hh) && (hh == sum);
        }

        // the comma separated fields without the checksum; [0] is the tag ("$GPGGA")
        public static string[] GetFields(string sentence)
        {
            int star = sentence.LastIndexOf('*');
            if (star > -1)
            {
                // The checksum is cut off so the last field does not end in "*hh".
                sentence = sentence.Substring(0, star);
            }
            return sentence.Split(PriraLorDef.COMMA);
        }

        internal static string Field(string[] f, int idx)
        {
            // A missing field reads as "", which the numeric helpers turn into 0.
            return (idx < f.Length) ? f[idx].Trim() : "";
        }

        internal static double ToDouble(string[] f, int idx)
        {
            double val;
            // A failed parse leaves 0, so an empty field cannot be told apart from a real 0.
            double.TryParse(Field(f, idx), NumberStyles.Float, CultureInfo.InvariantCulture, out val);
            return val;
        }

        internal static int ToInt(string[] f, int idx)
        {
            // The cast truncates toward zero: "12.7" gives 12 and "-3.9" gives -3.
            return (int)ToDouble(f, idx);
        }

        internal static sbyte ToCode(string[] f, int idx)
        {
            string s = Field(f, idx);
            // An empty field gives a space (0x20); otherwise the first character is cast, so
            // characters above 127 wrap to negative values.
            return (s.Length > 0) ? (sbyte)s[0] : (sbyte)0x20;
        }

        // proprietary data objects: the sentence fields from 'first' on go into the public fields in declaration order
        internal static void FillFields(object obj, string[] f, int first)
        {
            FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            // GetFields does not promise any order, so the fields are sorted by metadata token,
            // which follows declaration order.
            Array.Sort(fields, delegate(FieldInfo a, FieldInfo b) { return a.MetadataToken.CompareTo(b.MetadataToken); });
            // Stops at whichever runs out first; fields after the end of the sentence keep their
            // old values.
            for (int i = 0; (i < fields.Length) && (first + i < f.Length); i++)
            {
                FieldInfo fi = fields[i];
                int k = first + i;
                if (fi.FieldType == typeof(string))
                {
                    fi.SetValue(obj, Field(f, k));
                }
                else if (fi.FieldType == typeof(byte[]))
                {
                    // A fixed 10-byte buffer: shorter text is zero padded and longer text is cut
                    // to 10 bytes.
                    byte[] code = new byte[10];
                    byte[] txt = Encoding.ASCII.GetBytes(Field(f, k));
                    Array.Copy(txt, code, Math.Min(txt.Length, code.Length));
                    fi.SetValue(obj, code);
                }
                else if (fi.FieldType == typeof(sbyte))
                {
                    fi.SetValue(obj, ToCode(f, k));
                }
                else
                {
                    // Convert.ChangeType rounds to the nearest even integer, so 2.5 becomes 2,
                    // unlike the truncating ToInt; a value out of the target range throws
                    // OverflowException.
                    fi.SetValue(obj, Convert.ChangeType(ToDouble(f, k), fi.FieldType, CultureInfo.InvariantCulture));
                }
            }
        }

        // ddmm.mmmm + hemisphere -> signed decimal degrees
        internal static double ToDegrees(string[] f, int idx)
        {
            double v = ToDouble(f, idx);
            // Example: 4807.038 with "N" gives deg 48, plus 7.038 / 60 = 0.1173, so 48.1173.
            double deg = Math.Floor(v / 100.0);
            deg += (v - deg * 100.0) / 60.0;
            string hemi = Field(f, idx + 1);
            // Only "S" and "W" make it negative; any other letter, or an empty field, leaves it
            // positive.
            return ((hemi == "S") || (hemi == "W")) ? -deg : deg;
        }

        protected static void ToTime(string[] f, int idx, out int hour, out int minute, out int second)
        {
            double t = ToDouble(f, idx);
            // Example: 123519.00 gives hour 12, minute 35, second 19; fractional seconds are
            // dropped.
            hour = (int)(t / 10000.0);
            minute = (int)(t / 100.0) % 100;
            second = (int)t % 100;
        }

        // talker -> constellation store (GP/GL/GA/BD(GB)), -1 for others
        protected static int GetGSVIndex(string tag)
        {
            // For "$GPGSV" the talker is "GP", the two characters after '$'.
            string talker = (tag.Length >= 3) ? tag.Substring(1, 2) : "";
            switch (talker)
            {
                case "GP": return GSV_GP;
                case "GL": return GSV_GL;
                case "GA": return GSV_GA;
                case "BD":
                case "GB": return GSV_BD;
                default: return -1;
            }
        }

        // constellation of a satellite of a GN/GP GSA without NMEA 4.10 system id, from the SVID ranges of the chipset
        private unsafe int GetGSAIndexByPRN(int prn)
        {
            int max, min;
            if ((prn >= 1) && (prn <= 32))
            {
                // PRNs 1 to 32 are GPS before any chipset range is checked.
                return GSV_GP;
            }
            SAT_SRC_TYPE[] types = { SAT_SRC_TYPE.SRC_GLONASS, SAT_SRC_TYPE.SRC_GALILEO, SAT_SRC_TYPE.SRC_BDS };
            int[] idx = { GSV_GL, GSV_GA, GSV_BD };
            for (int i = 0; i < types.Length; i++)
            {
                // Ranges are tried in GLONASS, Galileo, BDS order, so if chipset ranges overlap
                // the first match wins.
                NMEAVerCompl.GetSVIDRangePerModule(&max, &min, types[i], m_ChipsetVendor);
                if ((prn >= min) && (prn <= max))
                {
                    return idx[i];
                }
            }
            // With no chipset range matching, 65 to 96 counts as GLONASS and every other PRN as
            // GPS.
            return ((prn >= 65) && (prn <= 96)) ? GSV_GL : GSV_GP;
        }

        protected int[] GetSatsInSolution(int idx)
        {
            switch (idx)
            {
                // Returns the live array, which ParseGSA writes into directly.
                case GSV_GL: return m_GSAData.GLGSASatsInSolution;
                case GSV_GA: return m_GSAData.GAGSASatsInSolution;
                case GSV_BD: return m_GSAData.BDGSASatsInSolution;
                default: return m_GSAData.GPGSASatsInSolution;
            }
        }

        private void SetSatsCount(int idx, uint count)
        {
            switch (idx)
            {
                case GSV_GL: m_GSAData.GLOSatsCount = count; break;
                case GSV_GA: m_GSAData.GALSatsCount = count; break;
                case GSV_BD: m_GSAData.BDSSatsCount = count; break;
                default: m_GSAData.GPSSatsCount = count; break;
            }
        }

        // used-in-solution flags of a GSV store from the GSA list of its constellation
        protected void MarkUsedInSolution(int idx)
        {
            int[] used = GetSatsInSolution(idx);
            foreach (NP_SAT_INFO sat in m_GSVData[idx].SatInfo)
            {
                // Empty slots (PRN 0) are never marked used.
                sat.bUsedInSolution = ((sat.nPRN != 0) && (Array.IndexOf(used, sat.nPRN) > -1)) ? 1 : 0;
            }
        }

        #endregion

        #region Standard sentence parsing (caller holds m_DataLock)

        protected NMEA_RETCODE ParseGGA(string[] f)
        {
            NP_DATA_GGA gga = m_GGAData;
            ToTime(f, 1, out gga.nHour, out gga.nMinute, out gga.nSecond);
            gga.dLatitude = ToDegrees(f, 2);
            gga.dLongitude = ToDegrees(f, 4);
            gga.nGPSQuality = ToInt(f, 6);
            gga.nNumOfSatsInUse = ToInt(f, 7);
            gga.dHDOP = ToDouble(f, 8);
            gga.dAltitudeMSL = ToDouble(f, 9);
            gga.dAltitudeGeoid = ToDouble(f, 11);
            // Ellipsoid height is MSL altitude plus the geoid separation from field 11.
            gga.dAltitudeEllipsoid = gga.dAltitudeMSL + gga.dAltitudeGeoid;
            int secs = gga.nHour * 3600 + gga.nMinute * 60 + gga.nSecond;
            // Example: altitude 100 at 12:00:00 and 104 at 12:00:02 with a fix give 4 / 2 = 2 per
            // second. A previous epoch at 00:00:00 has secs 0 and counts as no sample.
            if ((gga.nGPSQuality > 0) && (gga.nOldVSpeedSeconds != 0) && (secs != gga.nOldVSpeedSeconds))
            {
                gga.dVertSpeed = (gga.dAltitudeMSL - gga.dOldVSpeedAlt) / (secs - gga.nOldVSpeedSeconds);
            }
            // Saved even without a fix, so the next fix is compared with the latest epoch.
            gga.nOldVSpeedSeconds = secs;
            gga.dOldVSpeedAlt = gga.dAltitudeMSL;
            gga.bNewGGA = 1;
            gga.uRxCount++;
            return NMEA_RETCODE.MSG_GGA_COMPLETE;
        }

        protected NMEA_RETCODE ParseGSA(string[] f)
        {
            NP_DATA_GSA gsa = m_GSAData;
            string mode = Field(f, 1);
            // The system id is field 18, present only when the sentence has at least 19 fields, as
            // in NMEA 4.10.
            int sysId = (f.Length > 18) ? ToInt(f, 18) : 0;
            int talkerIdx = GetGSVIndex(f[0]);
            bool[] reset = new bool[GSV_MAX];
            uint[] count = new uint[GSV_MAX];

            gsa.nTrackingMode = (mode.Length > 0) ? mode[0] : 0;
            gsa.nFixMode = ToInt(f, 2);
            // Fields 3 to 14 are the twelve satellite slots; empty slots read as 0 and are
            // skipped.
            for (int i = 3; i <= 14; i++)
            {
                int prn = ToInt(f, i);
                if (prn == 0)
                {
                    continue;
                }
                int idx;
                // Order of choice: the system id first, then a GL, GA or BD talker, and only for
                // GP or GN the PRN ranges.
                if ((sysId >= 1) && (sysId <= 4))
                {
                    idx = sysId - 1;
                }
                else if ((talkerIdx > GSV_GP) && (talkerIdx < GSV_MAX))
                {
                    idx = talkerIdx;
                }
                else
                {
                    idx = GetGSAIndexByPRN(prn);
                }
                // Each constellation's list is cleared once per sentence, at its first satellite,
                // so separate GN GSA sentences each rewrite only their own constellations.
                if (reset[idx] == false)
                {
                    // The lists must hold at least 48 entries; a sentence adds at most twelve.
                    Array.Clear(GetSatsInSolution(idx), 0, 48);
                    reset[idx] = true;
                }
                GetSatsInSolution(idx)[count[idx]++] = prn;
            }
            for (int idx = 0; idx < GSV_MAX; idx++)
            {
                // the constellation of an empty NMEA 4.10 GSA, or all of them without a fix, has no satellite in use
                if ((reset[idx] == false) && ((sysId - 1 == idx) || (gsa.nFixMode < 2)))
                {
                    Array.Clear(GetSatsInSolution(idx), 0, 48);
                    reset[idx] = true;
                }
            }
            // Only the constellations touched by this sentence get a new count and new flags; the
            // others keep their previous values.
            for (int idx = 0; idx < GSV_MAX; idx++)
            {
                if (reset[idx])
                {
                    SetSatsCount(idx, count[idx]);
                    MarkUsedInSolution(idx);
                }
            }
            gsa.dPDOP = ToDouble(f, 15);
            gsa.dHDOP = ToDouble(f, 16);
            gsa.dVDOP = ToDouble(f, 17);
            gsa.uRxCount++;
            // A GN talker reports the multi-constellation result.
            return (f[0].Substring(1, 2) == "GN") ? NMEA_RETCODE.MSG_GSA_MULTI_COMPLETE : NMEA_RETCODE.MSG_GSA_COMPLETE;
        }

        // multi-part GSV: the parts are gathered in a work store, the constellation store is replaced on the last part
        protected NMEA_RETCODE ParseGSV(string[] f, int idx)
        {
            int total = ToInt(f, 1);
            int msgNum = ToInt(f, 2);
            NP_DATA_GSV work = m_GSVWork[idx];

            if (msgNum == 1)
            {
                work.ClearSatsInfo();
                m_GSVWorkCount[idx] = 0;
            }
            else if (msgNum != m_GSVNextMsg[idx])
            {
                // Out of order the cycle is dropped. Example: parts 1, 3, 2 fail at 3 and again at
                // 2, because 1 is expected again.
                m_GSVNextMsg[idx] = 1;
                return NMEA_RETCODE.MSG_ERROR;
            }
            m_GSVNextMsg[idx] = msgNum + 1;
            work.nTotalNumOfMsg = total;
            work.nMsgNum = msgNum;
            work.nTotalNumSatsInView = ToInt(f, 3);
            // Each satellite takes four fields starting at field 4; a partial group at the end is
            // ignored and satellites past 48 are dropped.
            for (int i = 4; (i + 3 < f.Length) && (m_GSVWorkCount[idx] < 48); i += 4)
            {
                NP_SAT_INFO sat = work.SatInfo[m_GSVWorkCount[idx]++];
                sat.nPRN = ToInt(f, i);
                sat.nElevation = ToInt(f, i + 1);
                sat.nAzimuth = ToInt(f, i + 2);
                sat.nSignalQuality = ToInt(f, i + 3);
            }
            // Until the last part the published store stays unchanged. Any part with msgNum not
            // below total publishes, including when total is 0.
            if (msgNum < total)
            {
                return NMEA_RETCODE.MSG_STANDARD_NMEA;
            }

            NP_DATA_GSV data = m_GSVData[idx];
            data.nTotalNumOfMsg = total;
            data.nMsgNum = msgNum;
            data.nTotalNumSatsInView = work.nTotalNumSatsInView;
            // The satellites are copied, not shared, so the next cycle's part 1 cannot change the
            // published store.
            for (int i = 0; i < 48; i++)
            {
                data.SatInfo[i] = (NP_SAT_INFO)CopyData(work.SatInfo[i]);
            }
            // Flags are recomputed from the latest GSA list, because the copied satellites replace
            // those marked earlier.
            MarkUsedInSolution(idx);
            data.uRxCount++;
            m_GSVNextMsg[idx] = 1;
            return (total > 1) ? NMEA_RETCODE.MSG_GSV_MULTI_COMPLETE : NMEA_RETCODE.MSG_GSV_COMPLETE;
        }

        protected NMEA_RETCODE ParseRMC(string[] f)
        {
            NP_DATA_RMC rmc = m_RMCData;
            string valid = Field(f, 2);
            string date = Field(f, 9);

            ToTime(f, 1, out rmc.nHour, out rmc.nMinute, out rmc.nSecond);
            rmc.nOldDataValid = rmc.nDataValid;
            rmc.nDataValid = (valid.Length > 0) ? valid[0] : 0;
            // fixCheck is 1 only on the RMC where the status changes to 'A'.
            rmc.fixCheck = ((rmc.nDataValid == 'A') && (rmc.nOldDataValid != 'A')) ? 1 : 0;
            rmc.dLatitude = ToDegrees(f, 3);
            rmc.dLongitude = ToDegrees(f, 5);
            rmc.dGroundSpeed = ToDouble(f, 7);
            rmc.dCourse = ToDouble(f, 8);
            // ddmmyy date with the year taken as 2000 + yy; a field that is not six characters
            // keeps the previous date.
            if (date.Length == 6)
            {
                rmc.nDay = int.Parse(date.Substring(0, 2), CultureInfo.InvariantCulture);
                rmc.nMonth = int.Parse(date.Substring(2, 2), CultureInfo.InvariantCulture);
                rmc.nYear = 2000 + int.Parse(date.Substring(4, 2), CultureInfo.InvariantCulture);
            }
            rmc.dMagVar = ToDouble(f, 10);
            int secs = rmc.nHour * 3600 + rmc.nMinute * 60 + rmc.nSecond;
            // Knots to m/s: 10 knots is 5.14444 m/s. Unlike GGA, acceleration is computed without
            // checking for a valid fix.
            double speed = rmc.dGroundSpeed * 0.514444;
            if ((rmc.nOldSeconds != 0) && (secs != rmc.nOldSeconds))
            {
                rmc.dAcceleration = (speed - rmc.dOldm2Speed) / (secs - rmc.nOldSeconds);
            }
            rmc.nOldSeconds = secs;
            rmc.dOldm2Speed = speed;
            rmc.uRxCount++;
            return NMEA_RETCODE.MSG_RMC_COMPLETE;
        }

        // TTFF: after SetTTFFPending wait for the restart (fix lost in GGA or RMC), then report the first GGA fix once
        protected bool CheckTTFF(NMEA_RETCODE ret, out int fixType, out uint ttff)
        {
            // fixType is always set, even when no TTFF is pending.
            fixType = m_GGAData.nGPSQuality;
            ttff = 0;
            if (m_TTFFPending == false)
            {
                return false;
            }
            // First phase: the restart shows up as a GGA with quality 0 or an RMC whose status is
            // not 'A'; the sentence that shows it never ends the measurement.
            if (m_RestartDet == RESTART_DET_TYPE.DET_NONE)
            {
                if ((ret == NMEA_RETCODE.MSG_GGA_COMPLETE) && (m_GGAData.nGPSQuality == 0))
                {
                    m_RestartDet = RESTART_DET_TYPE.DET_GGA;
                }
                else if ((ret == NMEA_RETCODE.MSG_RMC_COMPLETE) && (m_RMCData.nDataValid != 'A'))
                {
                    m_RestartDet = RESTART_DET_TYPE.DET_RMC;
                }
                return false;
            }
            // Only a GGA with a fix ends it. Example: request at 0 s, GGA quality 0 at 0.5 s, GGA
            // quality 1 at 32.4 s gives ttff 32400 and true once, because pending is then cleared.
            if ((ret == NMEA_RETCODE.MSG_GGA_COMPLETE) && (m_GGAData.nGPSQuality > 0))
            {
                ttff = (uint)m_TTFFWatch.ElapsedMilliseconds;
                m_TTFFPending = false;
                m_RestartDet = RESTART_DET_TYPE.DET_NONE;
                return true;
            }
            return false;
        }

        #endregion
    }
}
