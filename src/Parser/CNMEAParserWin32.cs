/*
 * Turns a raw byte stream from a serial port or a replay buffer into checksum-checked NMEA
 * sentences and MTK binary packets, parses them and forwards the results to DataSrc. FrameBytes
 * splits the bytes under m_FrameLock. It queues standard sentences on m_InputQueue, and "$P"
 * sentences and binary packets on m_PropQueue. Two background threads poll these queues, so
 * standard and proprietary traffic are parsed in parallel. Parsed state is read and written under
 * m_DataLock, and calls into DataSrc are made after that lock is released. Queued input is
 * processed only while the threads run; ProcessValidData bypasses the queues and parses on the
 * caller's thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace PriraLor
{
    // The parser DataSrc owns: frames the serial/replay byte stream into sentences (NMEA text and MTK binary packets),
    // parses standard sentences on the input thread and proprietary ones on the prop thread, and drives the DataSrc callbacks.
    public class CNMEAParserWin32 : CNMEAParser, IDisposable
    {
        /// <summary>
        /// Maps an ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID value (0..9) to the update source that must
        /// be registered before that proprietary sentence refreshes the windows;
        /// ProcessPropSentence indexes it with the parse result, so its order must follow that
        /// enum.
        /// </summary>
        private static readonly FRONT_UPDATE_SRC[] PropUpdateSrc =
        {
            FRONT_UPDATE_SRC.SRC_STM_DRSTATE, FRONT_UPDATE_SRC.SRC_STM_DRSTEP, FRONT_UPDATE_SRC.SRC_STM_DRUPD,
            FRONT_UPDATE_SRC.SRC_STM_3DGYRO, FRONT_UPDATE_SRC.SRC_STM_3DACC, FRONT_UPDATE_SRC.SRC_STM_DRCAL,
            FRONT_UPDATE_SRC.SRC_MODRIMURAW, FRONT_UPDATE_SRC.SRC_MODRIMURAW,
            FRONT_UPDATE_SRC.SRC_MODRIMU1T, FRONT_UPDATE_SRC.SRC_MODRIMU1T,
        };
        /// <summary>
        /// These three tables and EngInfoName are indexed by the GSV store index from GetGSVIndex,
        /// in the order GPS, GLONASS, Galileo, BDS; reordering one table without the others
        /// mislabels engineering data.
        /// </summary>
        private static readonly ENG_SRCDATA_TYPE[] EngInView =
        {
            ENG_SRCDATA_TYPE.SATS_GPSINVW, ENG_SRCDATA_TYPE.SATS_GLOINVW, ENG_SRCDATA_TYPE.SATS_GALINVW, ENG_SRCDATA_TYPE.SATS_BDSINVW,
        };
        private static readonly ENG_SRCDATA_TYPE[] EngUse =
        {
            ENG_SRCDATA_TYPE.SATS_GPSUSE, ENG_SRCDATA_TYPE.SATS_GLOUSE, ENG_SRCDATA_TYPE.SATS_GALUSE, ENG_SRCDATA_TYPE.SATS_BDSUSE,
        };
        private static readonly ENG_SRCDATA_TYPE[] EngInfo =
        {
            ENG_SRCDATA_TYPE.SATSINFO_GPS, ENG_SRCDATA_TYPE.SATSINFO_GLO, ENG_SRCDATA_TYPE.SATSINFO_GAL, ENG_SRCDATA_TYPE.SATSINFO_BDS,
        };
        private static readonly string[] EngInfoName = { "GPS", "GLO", "GAL", "BDS" };

        private DataSrc theData;
        public MTKIO m_MTKIO;

        /// <summary>
        /// Volatile because each worker loop compares its own Thread with this field on every pass;
        /// setting the field to null or to another thread is the stop signal.
        /// </summary>
        private volatile Thread m_InputNmeaThrd;
        private volatile Thread m_PropNmeaThrd;
        /// <summary>
        /// Both queues are shared between the framing caller and the worker threads, so every
        /// access goes through m_QueueLock; the input queue holds only strings, while the prop
        /// queue holds strings and byte arrays.
        /// </summary>
        private Queue m_InputQueue;
        private Queue m_PropQueue;
        private object m_QueueLock;
        /// <summary>
        /// Guards the framing state (m_RxLine, m_RxBin, m_RxProtocol), which persists between calls
        /// so that a sentence split across two chunks is reassembled.
        /// </summary>
        private object m_FrameLock;
        private StringBuilder m_RxLine;
        private List<byte> m_RxBin;
        /// <summary>
        /// ASCII while collecting text lines; BINARY from a 0x04 byte until the packet is complete
        /// or rejected.
        /// </summary>
        private COMPORT_PROTOCOL m_RxProtocol;
        private bool m_UseTimestamp;
        /// <summary>
        /// m_EngUTC is the last UTC string seen in GGA/RMC and m_EngUTCSecs is its seconds of day;
        /// a null m_EngUTC means the next time posts a step of 0.
        /// </summary>
        private bool m_EngProc;
        private string m_EngUTC;
        private int m_EngUTCSecs;

        public CNMEAParserWin32(DataSrc data)
        {
            theData = data;
            m_MTKIO = new MTKIO();
            m_InputQueue = new Queue();
            m_PropQueue = new Queue();
            m_QueueLock = new object();
            m_FrameLock = new object();
            m_RxLine = new StringBuilder();
            m_RxBin = new List<byte>();
            m_RxProtocol = COMPORT_PROTOCOL.PROTOCOL_ASCII;
            m_UseTimestamp = false;
            m_EngProc = false;
        }

        #region Threads

        /// <summary>
        /// Does nothing while the current input thread is alive, so repeated calls never start a
        /// second worker; the thread is a background thread and does not keep the process alive.
        /// </summary>
        public void StartInputNMEAThread()
        {
            Thread thrd = m_InputNmeaThrd;
            if ((thrd == null) || (thrd.IsAlive == false))
            {
                thrd = new Thread(new ThreadStart(this.InputNMEAThread));
                thrd.IsBackground = true;
                m_InputNmeaThrd = thrd;
                thrd.Start();
            }
        }

        /// <summary>
        /// Same rule as StartInputNMEAThread, for the proprietary queue.
        /// </summary>
        public void StartPropNMEAThread()
        {
            Thread thrd = m_PropNmeaThrd;
            if ((thrd == null) || (thrd.IsAlive == false))
            {
                thrd = new Thread(new ThreadStart(this.PropNMEAThread));
                thrd.IsBackground = true;
                m_PropNmeaThrd = thrd;
                thrd.Start();
            }
        }

        // The thread leaves its loop as soon as it is no longer the current one. The join is bounded: the thread
        // may be waiting in DataSrc's Invoke for this (UI) thread; it then ends after that call returns.
        public void KillInputNmeaThread()
        {
            Thread thrd = m_InputNmeaThrd;
            m_InputNmeaThrd = null;
            StopThread(thrd, m_InputQueue);
        }

        public void KillPropNmeaThread()
        {
            Thread thrd = m_PropNmeaThrd;
            m_PropNmeaThrd = null;
            StopThread(thrd, m_PropQueue);
        }

        /// <summary>
        /// Skips the join when called on the worker itself, which would wait on itself, or when the
        /// thread has already ended. Queued items are discarded afterwards, so a restarted thread
        /// does not parse stale data. Exceptions from Join or Clear are swallowed.
        /// </summary>
        private void StopThread(Thread thrd, Queue queue)
        {
            try
            {
                if ((thrd != null) && (thrd != Thread.CurrentThread) && thrd.IsAlive)
                {
                    thrd.Join(200);
                }
                lock (m_QueueLock)
                {
                    queue.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null for an empty queue, which the workers treat as nothing to do; Enqueue is
        /// only given non-empty strings and arrays, so a null result always means empty.
        /// </summary>
        private object Dequeue(Queue queue)
        {
            lock (m_QueueLock)
            {
                return (queue.Count > 0) ? queue.Dequeue() : null;
            }
        }

        private void InputNMEAThread()
        {
            Thread me = Thread.CurrentThread;

            // Polling loop: an empty queue gives a 5 ms sleep instead of a blocking wait, so a
            // stop request is noticed after one sleep or one sentence.
            while (m_InputNmeaThrd == me)
            {
                string sentence = (string)Dequeue(m_InputQueue);
                // An exception from parsing drops only that sentence; the loop keeps running.
                try
                {
                    if (sentence != null)
                    {
                        ProcessSentence(sentence, true);
                    }
                    else
                    {
                        Thread.Sleep(5);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void PropNMEAThread()
        {
            Thread me = Thread.CurrentThread;

            while (m_PropNmeaThrd == me)
            {
                object item = Dequeue(m_PropQueue);
                try
                {
                    // Strings are "$P" sentences from EmitLine, byte arrays are complete MTK
                    // binary packets from FrameBytes, and null means the queue was empty.
                    if (item is string)
                    {
                        ProcessPropSentence((string)item, true);
                    }
                    else if (item is byte[])
                    {
                        ProcessMTKBinary((byte[])item);
                    }
                    else
                    {
                        Thread.Sleep(5);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region Input

        // raw serial chunk (SerialIO worker)
        public void PumpProtocol(byte[] data, uint len)
        {
            // Serial data is never flagged as end of data, so a trailing partial sentence waits
            // for the next chunk.
            FrameBytes(data, (int)len, false);
        }

        // replay: the bytes are copied before returning; unless bAppend is set the buffer ends the last sentence
        public unsafe void ProcessNMEA(byte* pData, uint len, bool bAppend)
        {
            // Copying first lets the caller reuse or release the native buffer once this returns.
            byte[] buf = new byte[len];
            Marshal.Copy(new IntPtr(pData), buf, 0, (int)len);
            FrameBytes(buf, (int)len, !bAppend);
        }

        // one sentence, parsed synchronously on the caller's thread; updateSet=false: no window, monitor, log or nav state output
        public void ProcessValidData(string sentence, bool updateSet)
        {
            // Trimming removes surrounding whitespace and line endings before the checksum test; a
            // sentence with an invalid checksum is ignored.
            string s = sentence.Trim();
            if (IsChecksumValid(s))
            {
                // Same "$P" routing rule as EmitLine.
                if (s.StartsWith("$P"))
                {
                    ProcessPropSentence(s, updateSet);
                }
                else
                {
                    ProcessSentence(s, updateSet);
                }
            }
        }

        /// <summary>
        /// Byte-wise state machine. In ASCII mode a '$' starts a new line, CR or LF ends it, 0x04
        /// starts a binary packet, and any other byte is kept only while a line is open, so bytes
        /// before the first '$' are dropped. Every start or end marker first emits the pending line
        /// for its checksum test.
        /// </summary>
        private void FrameBytes(byte[] data, int len, bool endOfData)
        {
            lock (m_FrameLock)
            {
                for (int i = 0; i < len; i++)
                {
                    byte b = data[i];
                    if (m_RxProtocol == COMPORT_PROTOCOL.PROTOCOL_BINARY)
                    {
                        // MTK binary packet: 0x04 0x24, length (LE, whole packet), id (LE), data, checksum, 0x0D 0x0A
                        m_RxBin.Add(b);
                        // The 16-bit length at bytes 2-3 counts the whole packet; for example,
                        // bytes 0x0C 0x00 give 12, so the packet is queued when the 12th byte
                        // arrives.
                        int pktLen = (m_RxBin.Count >= 4) ? (m_RxBin[2] | (m_RxBin[3] << 8)) : 0;
                        // Abandons the packet if the second byte is not 0x24 or the length is
                        // below 9, the size of a packet with no data (2 header, 2 length, 2 id,
                        // checksum, CR, LF); the abandoning byte is not re-read as text.
                        if (((m_RxBin.Count == 2) && (b != 0x24)) || ((m_RxBin.Count == 4) && (pktLen < 9)))
                        {
                            m_RxProtocol = COMPORT_PROTOCOL.PROTOCOL_ASCII;
                        }
                        else if ((m_RxBin.Count >= 4) && (m_RxBin.Count == pktLen))
                        {
                            // ToArray gives the worker its own array, because m_RxBin is reused
                            // for the next packet.
                            Enqueue(m_PropQueue, m_RxBin.ToArray());
                            m_RxProtocol = COMPORT_PROTOCOL.PROTOCOL_ASCII;
                        }
                    }
                    else if (b == 0x04)
                    {
                        // The pending text line is flushed before switching modes, and the new
                        // packet starts with this 0x04 byte.
                        EmitLine();
                        m_RxBin.Clear();
                        m_RxBin.Add(b);
                        m_RxProtocol = COMPORT_PROTOCOL.PROTOCOL_BINARY;
                    }
                    else if (b == '$')
                    {
                        EmitLine();
                        m_RxLine.Append('$');
                    }
                    else if ((b == '\r') || (b == '\n'))
                    {
                        EmitLine();
                    }
                    else if (m_RxLine.Length > 0)
                    {
                        m_RxLine.Append((char)b);
                    }
                }
                // Replay buffers set this flag, so a last sentence without CR/LF is still emitted.
                if (endOfData)
                {
                    EmitLine();
                }
            }
        }

        // a sentence with a bad checksum is dropped
        private void EmitLine()
        {
            // Runs with m_FrameLock held. The line buffer is reset whether or not the sentence is
            // accepted; "$P" sentences go to the prop queue and all others go to the input queue.
            string s = m_RxLine.ToString();
            m_RxLine.Length = 0;
            if ((s.Length > 0) && IsChecksumValid(s))
            {
                Enqueue(s.StartsWith("$P") ? m_PropQueue : m_InputQueue, s);
            }
        }

        private void Enqueue(Queue queue, object item)
        {
            lock (m_QueueLock)
            {
                queue.Enqueue(item);
            }
        }

        #endregion

        #region Sentence processing

        // NMEA monitor, custom monitor, message log and nav state test get every sentence
        private void PostRxSentence(string s, bool updateSet)
        {
            // Only the custom monitor call is wrapped in a try; an exception from the Rx monitor,
            // the message log or the nav state test reaches the caller, and on a worker thread
            // that ends processing of the sentence.
            if (updateSet == false)
            {
                return;
            }
            theData.WriteRcTBoxRx(s, s.Length);
            try
            {
                theData.WriteRcTBoxCustom(s, s.Length);
            }
            catch (Exception)
            {
            }
            Fio fio = theData.fileIo;
            if ((fio != null) && fio.IsMsgRecordFileOpened())
            {
                // With timestamps on, each logged line is prefixed by the PC time and a comma;
                // every logged line ends with CR LF.
                string stamp = m_UseTimestamp ? (PriraLorFuncs.GetPCTimestamp() + ",") : "";
                theData.QueueMsgData(stamp + s + "\r\n");
            }
            theData.NavStateProcessing(s);
        }

        /// <summary>
        /// Only complete GGA, GSA, GSV and RMC results map to a window update source; every other
        /// result gives SRC_NONE.
        /// </summary>
        private static FRONT_UPDATE_SRC GetUpdateSrc(NMEA_RETCODE ret)
        {
            switch (ret)
            {
                case NMEA_RETCODE.MSG_GGA_COMPLETE: return FRONT_UPDATE_SRC.SRC_GGA;
                case NMEA_RETCODE.MSG_GSA_COMPLETE:
                case NMEA_RETCODE.MSG_GSA_MULTI_COMPLETE: return FRONT_UPDATE_SRC.SRC_GSA;
                case NMEA_RETCODE.MSG_GSV_COMPLETE:
                case NMEA_RETCODE.MSG_GSV_MULTI_COMPLETE: return FRONT_UPDATE_SRC.SRC_GSV;
                case NMEA_RETCODE.MSG_RMC_COMPLETE: return FRONT_UPDATE_SRC.SRC_RMC;
                default: return FRONT_UPDATE_SRC.SRC_NONE;
            }
        }

        private NMEA_RETCODE ProcessSentence(string s, bool updateSet)
        {
            // f[0] is the tag, for example "$GPGSV"; idx is the GSV store index used by the GSV
            // branches and by PostEngData.
            string[] f = GetFields(s);
            int id = PriraLorFuncs.GetNMEAID(f[0]);
            int idx = GetGSVIndex(f[0]);
            NMEA_RETCODE ret = NMEA_RETCODE.MSG_STANDARD_NMEA;
            bool ttffSet;
            int fixType;
            uint ttff;
            double altEllip;
            int trkCnt = 0, cnoMin = 0, cnoMax = 0;

            PostRxSentence(s, updateSet);
            // Parsing and every read of the parsed stores happen under m_DataLock. The values
            // needed later (TTFF, ellipsoid altitude, CNo statistics) are copied into locals, so
            // the DataSrc calls below run without holding the lock.
            lock (m_DataLock)
            {
                switch ((NMEA_MESSAGE_ID)id)
                {
                    case NMEA_MESSAGE_ID.ID_GPGGA:
                    case NMEA_MESSAGE_ID.ID_GNGGA:
                        ret = ParseGGA(f);
                        break;
                    case NMEA_MESSAGE_ID.ID_GPGSA:
                    case NMEA_MESSAGE_ID.ID_GLGSA:
                    case NMEA_MESSAGE_ID.ID_GAGSA:
                    case NMEA_MESSAGE_ID.ID_GNGSA:
                    case NMEA_MESSAGE_ID.ID_BDGSA:
                        ret = ParseGSA(f);
                        break;
                    case NMEA_MESSAGE_ID.ID_GPGSV:
                    case NMEA_MESSAGE_ID.ID_GLGSV:
                    case NMEA_MESSAGE_ID.ID_GAGSV:
                    case NMEA_MESSAGE_ID.ID_BDGSV:
                    case NMEA_MESSAGE_ID.ID_GBGSV:
                        ret = ParseGSV(f, idx);
                        break;
                    case NMEA_MESSAGE_ID.ID_GPRMC:
                    case NMEA_MESSAGE_ID.ID_GNRMC:
                        ret = ParseRMC(f);
                        break;
                    default:
                        break;
                }
                // CheckTTFF reports whether this result reached a time to first fix; fixType and
                // ttff are used only when it returns true.
                ttffSet = CheckTTFF(ret, out fixType, out ttff);
                altEllip = m_GGAData.dAltitudeEllipsoid;
                if ((ret == NMEA_RETCODE.MSG_GSV_COMPLETE) || (ret == NMEA_RETCODE.MSG_GSV_MULTI_COMPLETE))
                {
                    // Counts satellites with a nonzero CNo in this constellation's store. For
                    // example, CNos 0, 35, 28 and 41 give trkCnt 3, cnoMin 28 and cnoMax 41; the
                    // trkCnt==0 test seeds the minimum with the first tracked value.
                    foreach (NP_SAT_INFO sat in m_GSVData[idx].SatInfo)
                    {
                        if (sat.nSignalQuality > 0)
                        {
                            cnoMin = ((trkCnt == 0) || (sat.nSignalQuality < cnoMin)) ? sat.nSignalQuality : cnoMin;
                            cnoMax = Math.Max(cnoMax, sat.nSignalQuality);
                            trkCnt++;
                        }
                    }
                }
            }

            switch (ret)
            {
                case NMEA_RETCODE.MSG_GGA_COMPLETE:
                    theData.UpdateAltEllip(altEllip);
                    if (updateSet)
                    {
                        LoopItMonitor(s, 0, 0, 0);
                    }
                    if (ttffSet)
                    {
                        try
                        {
                            theData.SetPosFixTTFF(fixType, ttff);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;
                case NMEA_RETCODE.MSG_RMC_COMPLETE:
                    // The version is judged from the tag without '$' and from the full sentence;
                    // DataSrc is told only when a version is found and it differs from m_NmeaVer.
                    NMEA_VER_STD ver = NMEAVerCompl.GetNMEAVer(f[0].Substring(1), s);
                    if ((ver != NMEA_VER_STD.VER_NONE) && (ver != m_NmeaVer))
                    {
                        theData.SetNMEAVersion(ver);
                        m_NmeaVer = ver;
                    }
                    break;
                case NMEA_RETCODE.MSG_GSV_COMPLETE:
                case NMEA_RETCODE.MSG_GSV_MULTI_COMPLETE:
                    if (updateSet)
                    {
                        LoopItMonitor(s, trkCnt, cnoMin, cnoMax);
                    }
                    break;
                default:
                    break;
            }

            // Runs for every sentence, including those that did not complete a message;
            // PostEngData filters by ret.
            if (m_EngProc)
            {
                PostEngData(ret, f, idx);
            }

            // The refresh passes the numeric sentence id, not the update source, and needs both
            // updateSet and a registered source.
            if (updateSet && IsUpdateSrcRegistered(GetUpdateSrc(ret)))
            {
                theData.UpdateAllWindows(id);
            }
            return ret;
        }

        // LoopIt nav (GGA) and tracking (GSV) monitors; they need the nav state test service, a failure must not stop the sentence
        private void LoopItMonitor(string s, int trkCnt, int cnoMin, int cnoMax)
        {
            try
            {
                // Any sentence containing "GGA" goes to the nav monitor; the callers pass only GGA
                // and GSV sentences, so everything else is a GSV tracking update.
                if (s.Contains("GGA"))
                {
                    theData.NavInfoMonitor(s);
                }
                else
                {
                    theData.TrkInfoMonitor(s, trkCnt, cnoMin, cnoMax);
                }
            }
            catch (Exception)
            {
            }
        }

        // engineering CSV data (TEngDataCtrl): a new UTC starts a new row, then the sentence's data
        private void PostEngData(NMEA_RETCODE ret, string[] f, int idx)
        {
            // Posts are collected under m_DataLock and delivered after it is released, and they
            // carry CopyData copies rather than the live stores.
            List<KeyValuePair<object, ENG_SRCDATA_TYPE>> posts = new List<KeyValuePair<object, ENG_SRCDATA_TYPE>>();

            lock (m_DataLock)
            {
                if ((ret == NMEA_RETCODE.MSG_GGA_COMPLETE) || (ret == NMEA_RETCODE.MSG_RMC_COMPLETE))
                {
                    string utc = Field(f, 1);
                    // A new row starts only when the UTC field is non-empty and differs from the
                    // last one, so GGA and RMC of the same epoch share one row.
                    if ((utc.Length > 0) && (utc != m_EngUTC))
                    {
                        int h, m, sec;
                        ToTime(f, 1, out h, out m, out sec);
                        int secs = h * 3600 + m * 60 + sec;
                        // Seconds since the previous epoch, wrapped at midnight: 23:59:59 (86399)
                        // followed by 00:00:01 (1) gives (1 - 86399 + 86400) % 86400 = 2. The
                        // first time after a reset posts 0.
                        int step = (m_EngUTC == null) ? 0 : (secs - m_EngUTCSecs + 86400) % 86400;
                        m_EngUTC = utc;
                        m_EngUTCSecs = secs;
                        posts.Add(new KeyValuePair<object, ENG_SRCDATA_TYPE>(utc, ENG_SRCDATA_TYPE.UTC_TIME));
                        posts.Add(new KeyValuePair<object, ENG_SRCDATA_TYPE>(step, ENG_SRCDATA_TYPE.UTC_TIMESTEP));
                    }
                }
                switch (ret)
                {
                    case NMEA_RETCODE.MSG_GGA_COMPLETE:
                        posts.Add(new KeyValuePair<object, ENG_SRCDATA_TYPE>(CopyData(m_GGAData), ENG_SRCDATA_TYPE.NMEA_GGA));
                        break;
                    case NMEA_RETCODE.MSG_RMC_COMPLETE:
                        posts.Add(new KeyValuePair<object, ENG_SRCDATA_TYPE>(CopyData(m_RMCData), ENG_SRCDATA_TYPE.NMEA_RMC));
                        break;
                    case NMEA_RETCODE.MSG_GSA_COMPLETE:
                    case NMEA_RETCODE.MSG_GSA_MULTI_COMPLETE:
                        posts.Add(new KeyValuePair<object, ENG_SRCDATA_TYPE>(CopyData(m_GSAData), ENG_SRCDATA_TYPE.NMEA_GSA));
                        break;
                    default:
                        break;
                }
                // Every GSV part, not only the last, adds its satellites; a negative idx means the
                // tag has no GSV store.
                if ((idx > -1) && (ret != NMEA_RETCODE.MSG_ERROR) && (f[0].EndsWith("GSV")))
                {
                    // satellites of this GSV part: "GPS,prn,cno,..." on the first part, ",prn,cno,..." on the next ones
                    StringBuilder info = new StringBuilder((ToInt(f, 2) == 1) ? EngInfoName[idx] : "");
                    // Each satellite takes four fields starting at field 4, with its PRN at i and
                    // its CNo at i+3; the loop stops at an incomplete group.
                    for (int i = 4; i + 3 < f.Length; i += 4)
                    {
                        info.Append(',').Append(Field(f, i)).Append(',').Append(Field(f, i + 3));
                    }
                    posts.Add(new KeyValuePair<object, ENG_SRCDATA_TYPE>(info.ToString(), EngInfo[idx]));
                }
                // On a completed GSV message, summarizes the satellites marked used that have a
                // nonzero CNo. For example, used CNos 30 and 40 give Used 2, CNoMin 30, CNoMax 40
                // and CNoAvr 35.
                if ((ret == NMEA_RETCODE.MSG_GSV_COMPLETE) || (ret == NMEA_RETCODE.MSG_GSV_MULTI_COMPLETE))
                {
                    SatsUseInfo use = new SatsUseInfo();
                    int sum = 0;
                    foreach (NP_SAT_INFO sat in m_GSVData[idx].SatInfo)
                    {
                        if ((sat.bUsedInSolution == 1) && (sat.nSignalQuality > 0))
                        {
                            use.CNoMin = ((use.Used == 0) || (sat.nSignalQuality < use.CNoMin)) ? sat.nSignalQuality : use.CNoMin;
                            use.CNoMax = Math.Max(use.CNoMax, sat.nSignalQuality);
                            sum += sat.nSignalQuality;
                            use.Used++;
                        }
                    }
                    // A zero count gives an average of 0 instead of dividing by zero.
                    use.CNoAvr = (use.Used > 0) ? (float)sum / use.Used : 0;
                    posts.Add(new KeyValuePair<object, ENG_SRCDATA_TYPE>(m_GSVData[idx].nTotalNumSatsInView, EngInView[idx]));
                    posts.Add(new KeyValuePair<object, ENG_SRCDATA_TYPE>(use, EngUse[idx]));
                }
            }

            foreach (KeyValuePair<object, ENG_SRCDATA_TYPE> post in posts)
            {
                theData.PostForEngProcessing(post.Key, post.Value);
            }
        }

        private NMEA_RETCODE ProcessPropSentence(string s, bool updateSet)
        {
            string[] f = GetFields(s);
            int id = PriraLorFuncs.GetNMEAID(f[0]);
            int enm = -1;

            PostRxSentence(s, updateSet);
            // Detection ends at the first recognized vendor tag, because AutoDetModule clears
            // m_AutoDetSet.
            if (m_AutoDetSet)
            {
                AutoDetModule(f[0]);
            }

            // Ids 20 to 25 are STM DR sentences. ID_PSTMDRUPD lies in this range but
            // ParseSTMDRMessage has no case for it, so it gets -1 and continues as pass-through.
            // Other proprietary sentences try the MO-DR parser when one exists.
            if ((id >= (int)NMEA_MESSAGE_ID.ID_PSTMDRSTATE) && (id <= (int)NMEA_MESSAGE_ID.ID_PSTMDRCAL))
            {
                enm = ParseSTMDRMessage((NMEA_MESSAGE_ID)id, f);
            }
            else if (DataSrc.m_NMEAJalvemex != null)
            {
                enm = DataSrc.m_NMEAJalvemex.ParseMODRMessage(f);
            }

            // enm is an ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID value, and the posted window id is 20
            // plus it; for example, FW_UE_STM_3DGYRO (3) posts 23.
            if (enm > -1)
            {
                if (updateSet && IsUpdateSrcRegistered(PropUpdateSrc[enm]))
                {
                    theData.UpdateAllWindowsByPropNMEA((int)NMEA_MESSAGE_ID.ID_PSTMDRSTATE + enm);
                }
                return NMEA_RETCODE.MSG_PROP_NMEA;
            }

            // MTK responses: the main form updates the MTK host window (on the UI thread)
            if (f[0].StartsWith("$PMTK"))
            {
                PostToForm(new Action<string>(theData.ParsePropNMEAMessage), s);
            }
            if (updateSet)
            {
                PostToForm(new Action<string>(theData.PassThruProcessing), s);
            }
            return NMEA_RETCODE.MSG_PROP_PASSTHRU;
        }

        /// <summary>
        /// BeginInvoke queues the call on the form's UI thread and returns at once, so the prop
        /// thread does not wait for the UI; any exception from the post is ignored.
        /// </summary>
        private void PostToForm(Action<string> action, string s)
        {
            try
            {
                theData.theForm.BeginInvoke(action, new object[] { s });
            }
            catch (Exception)
            {
            }
        }

        // STM DR sentences into DataSrc.m_NMEAStm's objects (fields in declaration order)
        private int ParseSTMDRMessage(NMEA_MESSAGE_ID id, string[] f)
        {
            // Returns -1 when there is no STM parser object, which ProcessPropSentence treats as
            // not parsed.
            NMEASTM stm = DataSrc.m_NMEAStm;
            if (stm == null)
            {
                return -1;
            }
            switch (id)
            {
                case NMEA_MESSAGE_ID.ID_PSTMDRSTATE:
                    // Field 1 is the first data field after the tag.
                    FillFields(stm.GetDRStateData(), f, 1);
                    return (int)ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_DRSTATE;
                case NMEA_MESSAGE_ID.ID_PSTMDRSTEP:
                    FillFields(stm.GetDRStepData(), f, 1);
                    return (int)ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_DRSTEP;
                case NMEA_MESSAGE_ID.ID_PSTM3DGYRO:
                    FillFields(stm.GetDR3DGyroData(), f, 1);
                    return (int)ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_3DGYRO;
                case NMEA_MESSAGE_ID.ID_PSTM3DACC:
                    FillFields(stm.GetDR3DAccData(), f, 1);
                    return (int)ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_3DACC;
                case NMEA_MESSAGE_ID.ID_PSTMDRCAL:
                    FillFields(stm.GetDRCalData(), f, 1);
                    return (int)ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_DRCAL_CLEAR;
                default:
                    return -1;
            }
        }

        // automatic module detection: the chipset vendor's proprietary sentences name the primary module
        private void AutoDetModule(string tag)
        {
            // Checks $PSRF, $PSTM and $PMTK in that order; any other tag leaves detection armed.
            string name = null;
            if (tag.StartsWith("$PSRF"))
            {
                name = "JF2";
            }
            else if (tag.StartsWith("$PSTM"))
            {
                name = "SL869";
            }
            else if (tag.StartsWith("$PMTK"))
            {
                name = "SL869-V2";
            }
            if (name != null)
            {
                // Detection is disarmed before DataSrc is called, so it does not repeat even if
                // SetAutoModuleDet throws.
                m_AutoDetSet = false;
                try
                {
                    theData.SetAutoModuleDet(name);
                }
                catch (Exception)
                {
                }
            }
        }

        // MTK binary packet; the EPO ACK (id 2: EPO sequence LE, result) goes to m_MTKIO.EpoAcq
        private void ProcessMTKBinary(byte[] pkt)
        {
            int len = pkt.Length;
            byte sum = 0;
            // XOR over bytes 2 to len-4 (length, id and data), leaving out the 0x04 0x24 header,
            // the checksum, CR and LF.
            for (int i = 2; i < len - 3; i++)
            {
                sum ^= pkt[i];
            }
            // A packet with a bad checksum or trailer is dropped without notice.
            if ((sum != pkt[len - 3]) || (pkt[len - 2] != 0x0D) || (pkt[len - 1] != 0x0A))
            {
                return;
            }
            int msgId = pkt[4] | (pkt[5] << 8);
            // 12 bytes = 6 for header, length and id, plus 3 data bytes (2-byte EPO sequence,
            // 1-byte result), plus checksum, CR and LF; other ids or sizes are ignored.
            if ((msgId == 2) && (len == 12))
            {
                // EpoAcq is filled before DataSrc is notified, so the import reads this packet's
                // values.
                m_MTKIO.EpoAcq.msgId = msgId;
                m_MTKIO.EpoAcq.epoSeq = pkt[6] | (pkt[7] << 8);
                m_MTKIO.EpoAcq.result = pkt[8];
                try
                {
                    theData.ImportPropSpecMessage((int)MODULE_SEL_TYPE.TYPE_MTK, msgId);
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion

        #region Settings and data

        // talker of a sentence -> constellation
        public unsafe SAT_SRC_TYPE GetSatSrcType(int offset, sbyte* sentence)
        {
            // Reads a null-terminated string starting offset bytes into the buffer; the talker is
            // the two characters after '$'.
            string s = new string(sentence + offset);
            if ((s.Length < 3) || (s[0] != '$'))
            {
                return SAT_SRC_TYPE.SRC_NONE;
            }
            // Both the BD and GB talkers give BDS; GN and any other talker give SRC_NONE.
            switch (s.Substring(1, 2))
            {
                case "GP": return SAT_SRC_TYPE.SRC_GPS;
                case "GL": return SAT_SRC_TYPE.SRC_GLONASS;
                case "GA": return SAT_SRC_TYPE.SRC_GALILEO;
                case "BD":
                case "GB": return SAT_SRC_TYPE.SRC_BDS;
                default: return SAT_SRC_TYPE.SRC_NONE;
            }
        }

        public void SetUseTimestamp(bool set)
        {
            m_UseTimestamp = set;
        }

        public void SetEngProc(bool set)
        {
            lock (m_DataLock)
            {
                // Clearing m_EngUTC makes the next GGA/RMC start a fresh row with a time step of
                // 0.
                m_EngProc = set;
                m_EngUTC = null;
            }
        }

        /// <summary>
        /// Discards the parsed stores, any partial line, the framing mode and the queued items,
        /// then resets the engineering UTC.
        /// </summary>
        public void ResetData()
        {
            ClearStores();
            lock (m_FrameLock)
            {
                m_RxLine.Length = 0;
                m_RxProtocol = COMPORT_PROTOCOL.PROTOCOL_ASCII;
            }
            lock (m_QueueLock)
            {
                m_InputQueue.Clear();
                m_PropQueue.Clear();
            }
            lock (m_DataLock)
            {
                m_EngUTC = null;
            }
        }

        // Param1: gsv_sat_key_type bits (GP=1, GL=2, GA=4); CLEAR_SAT_GSV_DATA clears every constellation
        public void ClearGSVSatInfoData(object sender, IntTypeEventArgs e)
        {
            lock (m_DataLock)
            {
                // A store is cleared when its bit is set in Param1; for example, 5 clears index 0
                // (GP) and index 2 (GA). The value 7 clears every index below GSV_MAX.
                for (int idx = 0; idx < GSV_MAX; idx++)
                {
                    if (((e.Param1 & (1 << idx)) != 0) || (e.Param1 == (int)gsv_sat_key_type.CLEAR_SAT_GSV_DATA))
                    {
                        m_GSVData[idx].ClearSatsInfo();
                        m_GSVData[idx].nTotalNumSatsInView = 0;
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The worker threads are stopped only by an explicit Dispose; with disposing false nothing
        /// is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                KillInputNmeaThread();
                KillPropNmeaThread();
            }
        }

        #endregion
    }
}
