/*
 * Detects version strings reported by a receiver while logging is on. A caller arms polling with
 * SetPollState, gets a poll command from GetSDKVerPollCommand, and calls SetSetupInfoStart. It
 * then feeds text lines to CheckAndGetVerInfo or raw byte chunks to ScanDataForVer. The raw path
 * is a byte state machine: it matches expected response prefixes through DetectVerString, collects
 * the sentence up to two bytes past '*', and hands it to CheckAndGetVerInfo. Every path shares
 * m_SetupInfoCtrl's poll state (IDLE, POLL, RECV, COMPLETE) and counters. Results come back as
 * strings, with n/a for any version not seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PriraLor
{
    #region SetupInfo
    public class SetupInfo : IDisposable
    {
        /// <summary>
        /// Exposes the shared poll state directly; setting it skips the counter resets that
        /// SetSetupInfoStart and ClearSetupInfoSet perform.
        /// </summary>
        public SETUP_POLL_STATE FileInfoState
        {
            get { return m_SetupInfoCtrl.pollState; }
            set { m_SetupInfoCtrl.pollState = value; }
        }

        /// <summary>
        /// Returns the poll command for the module type only while the state is POLL; otherwise, or
        /// for a type with no branch such as TYPE_NONE, it returns null. The module type is
        /// recorded on every call, because CheckAndGetVerInfo uses it to decide whether a second
        /// response is awaited. The chosen table entry is recorded so SetSetupInfoStart can make it
        /// the match target.
        /// </summary>
        public string GetSDKVerPollCommand(MODULE_SEL_TYPE modType)
        {
            string cmdStr = null;
            try
            {
                m_ModType = modType;
                if (SETUP_POLL_STATE.POLL == m_SetupInfoCtrl.pollState)
                {
                    if (modType == MODULE_SEL_TYPE.TYPE_SIRF)
                    {
                        m_CurrPollSel = VERINFO_TYPE.CSR_PSRF;
                        cmdStr = m_VerPollList[(int)VERINFO_TYPE.CSR_PSRF].strPollCmd;
                    }
                    else if (modType == MODULE_SEL_TYPE.TYPE_MTK)
                    {
                        m_CurrPollSel = VERINFO_TYPE.MTK_PMTK;
                        cmdStr = m_VerPollList[(int)VERINFO_TYPE.MTK_PMTK].strPollCmd;
                    }
                    else if (modType == MODULE_SEL_TYPE.TYPE_STM)
                    {
                        m_CurrPollSel = VERINFO_TYPE.STM_PSTM;
                        cmdStr = m_VerPollList[(int)VERINFO_TYPE.STM_PSTM].strPollCmd;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and the method still returns cmdStr, which
                // stays null unless it was set before the throw.
                MessageBox.Show("{0}\r\n" + GetType().FullName + " object: " + ex.Message);
            }
            return cmdStr;
        }

        /// <summary>
        /// Returns the second-stage command regardless of poll state; ScanDataForVer switches to
        /// this entry's response list once the first version is detected.
        /// </summary>
        public string GetPTWSVerPollCommand()
        {
            return m_VerPollList[(int)VERINFO_TYPE.JALVEMEX_PTWS].strPollCmd;
        }

        /// <summary>
        /// Meant to follow GetSDKVerPollCommand. Copies the entry that call selected into the match
        /// target, resets both abort counters, the byte parser state and the detected flag, and
        /// moves to RECV, the only state in which CheckAndGetVerInfo matches incoming text.
        /// </summary>
        public void SetSetupInfoStart()
        {
            m_SetupInfoCtrl.rawCntToAbort = 0;
            m_SetupInfoCtrl.nmeaCntToAbort = 0;
            m_State = VERSTR_STATE.STATE_START;

            SetTargetVer(m_CurrPollSel);
            m_RespSelIndex = 0;

            m_SetupInfoCtrl.sdkFwVerDetected = false;
            m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.RECV;
        }

        /// <summary>
        /// Turns off the flag for one log type. Stored versions, skip count and state are reset to
        /// IDLE only when both flags are off, so closing one log while the other runs keeps the
        /// results.
        /// </summary>
        public void ClearSetupInfoSet(LOG_FILE logType)
        {
            if (logType == LOG_FILE.NMEAMSG)
            {
                m_SetupInMsgFileOn = false;
            }
            else if (logType == LOG_FILE.RAWDATA)
            {
                m_SetupInRawFileOn = false;
            }
            if (!m_SetupInMsgFileOn && !m_SetupInRawFileOn)
            {
                m_SetupInfoCtrl.sdkFwVer = "";
                m_SetupInfoCtrl.ptwsVer = "";
                m_SetupInfoCtrl.skipCount = 0;
                m_SetupInfoCtrl.sdkFwVerDetected = false;
                m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.IDLE;
            }
        }

        /// <summary>
        /// Tests one text line against expected prefixes. Returns true once the state is COMPLETE,
        /// with both outputs filled; otherwise returns false with both null. In RECV, the first
        /// phase tests the current target's prefixes. A hit stores the whole line as sdkFwVer and
        /// completes the poll for every module type except MTK. After that hit, the second phase
        /// tests the fixed second-stage prefixes.
        /// </summary>
        public bool CheckAndGetVerInfo(out String ptwsStr, out String sdkStr, String msgStr)
        {
            String verStr;
            int index, index1, count, count1;
            bool result = false;

            ptwsStr = null;
            sdkStr = null;
            try
            {
                if (SETUP_POLL_STATE.RECV == m_SetupInfoCtrl.pollState)
                {
                    if ((msgStr != null) && (msgStr != ""))
                    {
                        // Once the first version is found, any line containing "Skip" is rejected
                        // at once and does not advance skipCount.
                        if ((m_SetupInfoCtrl.sdkFwVerDetected != true) || !msgStr.Contains("Skip"))
                        {
                            if (!m_SetupInfoCtrl.sdkFwVerDetected)
                            {
                                count1 = m_VerPollTarget.respList.Count;
                                if (count1 > 0)
                                {
                                    for (index1 = 0; index1 < count1; index1++)
                                    {
                                        // This is a substring test: the decoded prefix may appear
                                        // anywhere in msgStr, and the first list entry found wins.
                                        RespInfo thisInfo = m_VerPollTarget.respList.ToArray()[index1];
                                        verStr = Encoding.UTF8.GetString(thisInfo.byteArr);
                                        if (msgStr.Contains(verStr))
                                        {
                                            m_SetupInfoCtrl.sdkFwVer = msgStr;
                                            m_SetupInfoCtrl.skipCount = 0;
                                            m_SetupInfoCtrl.sdkFwVerDetected = true;
                                            // For MTK the state stays RECV, so later lines reach
                                            // the second phase below.
                                            if (m_ModType != MODULE_SEL_TYPE.TYPE_MTK)
                                            {
                                                m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.COMPLETE;
                                            }
                                            m_SetupInfoCtrl.nmeaCntToAbort = 0;
                                            break;
                                        }
                                    }
                                    // Counts lines that did not finish the poll; with an empty
                                    // prefix list nothing is counted. For MTK a hit resets the
                                    // counter and it is then incremented here, so it reads 1. At
                                    // 150 such lines the poll completes, and anything not found
                                    // falls back to n/a.
                                    if (SETUP_POLL_STATE.COMPLETE != m_SetupInfoCtrl.pollState)
                                    {
                                        ++(m_SetupInfoCtrl.nmeaCntToAbort);
                                        if (m_SetupInfoCtrl.nmeaCntToAbort >= 150)
                                        {
                                            m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.COMPLETE;
                                            m_SetupInfoCtrl.nmeaCntToAbort = 0;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Second phase: any line containing a second-stage prefix is
                                // stored whole as ptwsVer and completes the poll.
                                count = m_VerPollList[(int)VERINFO_TYPE.JALVEMEX_PTWS].respList.Count;
                                if (count > 0)
                                {
                                    for (index = 0; index < count; ++index)
                                    {
                                        RespInfo thisInfo = m_VerPollList[(int)VERINFO_TYPE.JALVEMEX_PTWS].respList.ToArray()[index];
                                        verStr = Encoding.UTF8.GetString(thisInfo.byteArr);
                                        if (msgStr.Contains(verStr))
                                        {
                                            m_SetupInfoCtrl.ptwsVer = msgStr;
                                            m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.COMPLETE;
                                            break;
                                        }
                                    }
                                }
                                // Every line reaching this phase counts, matched or not; after 30
                                // lines the poll completes even without the second version.
                                ++(m_SetupInfoCtrl.skipCount);
                                if (m_SetupInfoCtrl.skipCount >= 30)
                                {
                                    m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.COMPLETE;
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // Also reached when the state was already COMPLETE on entry, so repeated calls
                // return true with the same strings until ClearSetupInfoSet resets them. Example:
                // the first version is found but no second-stage line arrives within 30 lines;
                // sdkStr is that line and ptwsStr is n/a plus CR LF.
                if (m_SetupInfoCtrl.pollState == SETUP_POLL_STATE.COMPLETE)
                {
                    if (m_SetupInfoCtrl.sdkFwVer.Length > 0)
                    {
                        sdkStr = m_SetupInfoCtrl.sdkFwVer;
                    }
                    else
                    {
                        sdkStr = "n/a\r\n";
                    }

                    if (m_SetupInfoCtrl.ptwsVer.Length > 0)
                    {
                        ptwsStr = m_SetupInfoCtrl.ptwsVer;
                    }
                    else
                    {
                        ptwsStr = "n/a\r\n";
                    }
                    result = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("{0}\r\n" + GetType().FullName + " object: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Reports the flag for the given log type; any other log type gives false.
        /// </summary>
        public bool SetupInfoWriteEnable(LOG_FILE logType)
        {
            bool bRetVal = false;
            if (logType == LOG_FILE.NMEAMSG)
            {
                bRetVal = m_SetupInMsgFileOn;
            }
            else if (logType == LOG_FILE.RAWDATA)
            {
                bRetVal = m_SetupInRawFileOn;
            }
            return bRetVal;
        }

        /// <summary>
        /// Builds the poll table, indexed by VERINFO_TYPE, with one command and a list of expected
        /// prefixes per entry. The CSR entry comes from RegisterSetupInfo; the others are filled
        /// inline with the same data as the matching cases there. m_VerStr is the 160-byte buffer
        /// in which ScanDataForVer assembles raw sentences.
        /// </summary>
        public SetupInfo(DataSrc _dataSrc)
        {
            theData = _dataSrc;
            m_SetupInfoCtrl = new SetupInfoCtrl(SETUP_POLL_STATE.IDLE, 0);
            m_VerStr = new byte[160];
            m_VerPollList = new VerPollInfo[(int)VERINFO_TYPE.MAX];
            m_VerPollTarget = new VerPollInfo();

            if (m_VerPollList != null)
            {
                List<string> respTmpList;
                respTmpList = new List<string>();
                respTmpList.Clear();
                respTmpList.Add("$PTWS,VERSION,VAL,");
                VerPollInfo ptwsVer = new VerPollInfo("$PTWS,VERSION,GET*0C", respTmpList);
                m_VerPollList[(int)VERINFO_TYPE.JALVEMEX_PTWS] = ptwsVer;
            }

            RegisterSetupInfo(VERINFO_TYPE.CSR_PSRF);

            if (m_VerPollList != null)
            {
                List<string> respTmpList;
                respTmpList = new List<string>();
                respTmpList.Clear();
                respTmpList.Add("$PMTK705,");
                VerPollInfo mtkVer = new VerPollInfo("$PMTK605*31", respTmpList);
                m_VerPollList[(int)VERINFO_TYPE.MTK_PMTK] = mtkVer;
            }

            if (m_VerPollList != null)
            {
                List<string> respTmpList;
                respTmpList = new List<string>();
                respTmpList.Clear();
                respTmpList.Add("$GPTXT,JALVEMEX SW V");
                respTmpList.Add("$GPTXT,Jalvemex V");
                respTmpList.Add("$GPTXT,S");
                respTmpList.Add("$GPTXT,Jalvemex version");
                VerPollInfo stmVer = new VerPollInfo("$PSTMGETSWVER,255*17", respTmpList);
                m_VerPollList[(int)VERINFO_TYPE.STM_PSTM] = stmVer;
            }
            
            // Until GetSDKVerPollCommand picks an entry, SetSetupInfoStart would target the
            // second-stage entry.
            m_CurrPollSel = VERINFO_TYPE.JALVEMEX_PTWS;
            m_State = VERSTR_STATE.STATE_START;
            m_ModType = MODULE_SEL_TYPE.TYPE_NONE;
            m_RespSelIndex = 0;

            m_VerCharCnt = 0;
            m_SetupInMsgFileOn = false;
            m_SetupInRawFileOn = false;
        }

        /// <summary>
        /// Neither branch releases anything, so Dispose only suppresses finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // get rid of managed resources
            }
            // get rid of unmanaged resources
        }

        public void Dispose()
        {
            Dispose(true);
            // tell the GC not to finalize
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Copies one table entry's command, maximum length and response list into the match target
        /// and zeroes its roll count. DetectVerString, GetVerString and CheckAndGetVerInfo's first
        /// phase read only the target, so this choice decides which prefixes are recognized.
        /// </summary>
        private void SetTargetVer(VERINFO_TYPE pollSetType)
        {
            if (m_VerPollTarget != null)
            {
                try
                {
                    m_VerPollTarget.nRollDetCount = 0;
                    m_VerPollTarget.strPollCmd = m_VerPollList[(int)pollSetType].strPollCmd;
                    m_VerPollTarget.nRespMaxLen = m_VerPollList[(int)pollSetType].nRespMaxLen;
                    m_VerPollTarget.respList = m_VerPollList[(int)pollSetType].respList;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("SetTargetVer Error: \r\n" + GetType().FullName + " " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs the first dtLen bytes through the version parser. State is kept across calls in
        /// m_State, m_VerStr and m_VerCharCnt, so one sentence may span several chunks. Returns
        /// true with both strings as soon as a finished sentence, or the give-up path, makes
        /// CheckAndGetVerInfo report completion; the rest of that chunk is then left unscanned.
        /// Otherwise it returns false, including when dtLen is zero or negative.
        /// </summary>
        public bool ScanDataForVer(out String ptwsStr, out String sdkStr, byte[] btData, int dtLen, Fio fileIo)
        {
            int count, index, k;
            String ptwSVerStr;
            String sdkVerStr;
            int count1;
            byte[] pBtData;
            byte[] verStr1;
            String remarkStr;

            ptwsStr = null;
            sdkStr = null;
            ptwSVerStr = null;
            index = 0;

            if (index < dtLen)
            {
                do
                {
                    // Control characters other than LF are dropped, so CR never reaches the
                    // buffer.
                    if ((Char.IsControl((Char)btData[index]) != true) || (btData[index] == 0x0a))
                    {
                        // Once the first version is known, each LF marks a line end and is not
                        // stored. The first one retargets matching to the second-stage prefixes
                        // and clears the buffer; later ones add to rawCntToAbort and restart the
                        // parser at START.
                        if ((m_SetupInfoCtrl.sdkFwVerDetected == true) && (btData[index] == 0x0a))
                        {
                            if (m_SetupInfoCtrl.rawCntToAbort == 0)
                            {
                                SetTargetVer(VERINFO_TYPE.JALVEMEX_PTWS);
                                Array.Clear(m_VerStr, 0, m_VerCharCnt);
                                m_VerCharCnt = 0;
                                m_SetupInfoCtrl.rawCntToAbort = 1;
                            }
                            else
                            {
                                ++(m_SetupInfoCtrl.rawCntToAbort);
                                m_State = VERSTR_STATE.STATE_START;
                            }
                        }
                        else
                        {
                            // Wraps the write position at 158, two below the buffer size, so the
                            // count plus the final byte copied in CHECKSUM_2 stays inside it.
                            // Example: a count of 158 gives k = 0, and the count restarts at 0.
                            k= m_VerCharCnt % (m_VerStr.Length - 2);
                            m_VerCharCnt = k;
                            switch (m_State)
                            {
                                case VERSTR_STATE.STATE_START:
                                    // A byte equal to the first byte of any expected prefix starts
                                    // a match attempt, and each attempt adds to rawCntToAbort.
                                    if (DetectVerString(btData[index], VERSTR_STATE.STATE_START) > 0)
                                    {
                                        Array.Clear(m_VerStr, 0, m_VerCharCnt);
                                        m_VerCharCnt = 0;

                                        ++(m_SetupInfoCtrl.rawCntToAbort);
                                        m_State = VERSTR_STATE.STATE_MINILEN;
                                    }
                                    break;
                                case VERSTR_STATE.STATE_MINILEN:
                                    // The return value doubles as the count. It is 1 while some
                                    // prefix keeps matching (stay in MINILEN), 0 when matching
                                    // stopped and no prefix got past 3 bytes, or otherwise the
                                    // best match length.
                                    m_VerCharCnt = DetectVerString(btData[index], VERSTR_STATE.STATE_MINILEN);
                                    if (m_VerCharCnt > 3)
                                    {
                                        // Rebuilds the buffer from the selected prefix instead of
                                        // the received bytes, then appends the current byte, the
                                        // first that did not match. Example: after a 9-byte prefix
                                        // matches fully, the next byte makes DetectVerString
                                        // return 9; the buffer gets those 9 bytes plus this byte,
                                        // and the count becomes 10.
                                        verStr1 = GetVerString();
                                        if (verStr1 != null)
                                        {
                                            for (count1 = 0; count1 < m_VerCharCnt; count1++)
                                            {
                                                m_VerStr[count1] = verStr1[count1];
                                            }
                                            m_VerStr[m_VerCharCnt] = btData[index];
                                            ++(m_VerCharCnt);
                                            m_State = VERSTR_STATE.STATE_MSGBODY;
                                        }
                                    }
                                    else if (m_VerCharCnt == 0)
                                    {
                                        // No prefix matched far enough: restart at START, unless
                                        // 150 attempts have been counted, in which case the raw
                                        // poll gives up.
                                        if (m_SetupInfoCtrl.rawCntToAbort < 150)
                                        {
                                            Array.Clear(m_VerStr, 0, m_VerCharCnt);
                                            m_VerCharCnt = 0;
                                            m_State = VERSTR_STATE.STATE_START;
                                        }
                                        else
                                        {
                                            // Forces COMPLETE before the call, so
                                            // CheckAndGetVerInfo skips matching and reports the
                                            // stored strings, with n/a for any not found; the line
                                            // passed is only CR LF.
                                            verStr1 = new byte[0];
                                            Array.Copy(m_VerStr, verStr1, 0);
                                            remarkStr = Encoding.UTF8.GetString(verStr1) + "\r\n";
                                            Array.Clear(m_VerStr, 0, m_VerCharCnt);
                                            m_VerCharCnt = 0;
                                            m_SetupInfoCtrl.rawCntToAbort = 0;
                                            m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.COMPLETE;
                                            m_State = VERSTR_STATE.STATE_START;
                                            CheckAndGetVerInfo(out ptwSVerStr, out sdkVerStr, remarkStr);
                                            ptwsStr = ptwSVerStr;
                                            sdkStr = sdkVerStr;
                                            return true;
                                        }
                                    }
                                    break;
                                case VERSTR_STATE.STATE_MSGBODY:
                                    // The body is stored byte by byte until '*', which is also
                                    // stored and leads to the two checksum bytes.
                                    if (btData[index] == '*')
                                    {
                                        m_State = VERSTR_STATE.STATE_CHECKSUM_1;
                                    }
                                    m_VerStr[k] = btData[index];
                                    ++(m_VerCharCnt);
                                    break;
                                case VERSTR_STATE.STATE_CHECKSUM_1:
                                    m_VerStr[k] = btData[index];
                                    ++(m_VerCharCnt);
                                    m_State = VERSTR_STATE.STATE_CHECKSUM_2;
                                    break;
                                // The last checksum byte finishes the sentence. The count+1 bytes
                                // are decoded as UTF-8 with CR LF appended, the buffer and abort
                                // counter are reset, and the line is checked. If that does not
                                // complete the poll, scanning continues from START with the next
                                // byte.
                                case VERSTR_STATE.STATE_CHECKSUM_2:
                                    m_VerStr[k] = btData[index];
                                    count = m_VerCharCnt + 1;
                                    m_VerCharCnt = count;
                                    pBtData = new byte[count];
                                    Array.Copy(m_VerStr, pBtData, count);
                                    remarkStr = Encoding.UTF8.GetString(pBtData) + "\r\n";
                                    Array.Clear(m_VerStr, 0, m_VerCharCnt);
                                    m_VerCharCnt = 0;

                                    m_SetupInfoCtrl.rawCntToAbort = 0;
                                    m_State = VERSTR_STATE.STATE_START;
                                    if (CheckAndGetVerInfo(out ptwSVerStr, out sdkVerStr, remarkStr) == true)
                                    {
                                        ptwsStr = ptwSVerStr;
                                        sdkStr = sdkVerStr;
                                        return true;
                                    }
                                    break;
                                default:
                                    m_State = VERSTR_STATE.STATE_START;
                                    break;
                            }
                        }
                    }
                    index = index + 1;
                } while (index < dtLen);
            }
            return false;
        }

        /// <summary>
        /// Turns on one log type's flag and arms polling. A raw log moves the state to POLL only
        /// when the message log is off; a message log always does, even over RECV or COMPLETE.
        /// </summary>
        public void SetPollState(LOG_FILE logType)
        {
            if (logType == LOG_FILE.RAWDATA)
            {
                m_SetupInRawFileOn = true;
                if (m_SetupInMsgFileOn == false)
                {
                    m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.POLL;
                }
            }
            else if (logType == LOG_FILE.NMEAMSG)
            {
                m_SetupInMsgFileOn = true;
                m_SetupInfoCtrl.pollState = SETUP_POLL_STATE.POLL;
            }
        }

        /// <summary>
        /// Advances matching of one byte against every prefix in the target list. Each entry keeps
        /// its progress in matchCnt (bytes matched) and srcIndx (next byte to compare). START
        /// resets only entries whose first byte equals val, and returns 1 if any did. MINILEN
        /// advances each entry whose next byte equals val. If none advanced, it stores in
        /// m_RespSelIndex the entry with the highest matchCnt (first on ties) and returns that
        /// count, but only when some entry exceeds 3. An empty list returns 0.
        /// </summary>
        public int DetectVerString(byte val, VERSTR_STATE stateType)
        {
            int retval = 0;
            int count, index = 0;
            bool matchValid = false;
            int startIndx;
            int index1 = 0;
            int count1;
            int i;
            int matchMax = 0;
            RespInfo thisInfo = null;
            int tmpMatchCnt2;
            RespInfo pNextStr;
            int tmpIndx;
            int tmpLen;
            byte[] pRespBytes;

            count = m_VerPollTarget.respList.Count;
            if (count <= 0)
            {
                return 0;
            }

            if (stateType == VERSTR_STATE.STATE_START)
            {
                if (0 < count)
                {
                    do
                    {
                        thisInfo = m_VerPollTarget.respList.ToArray()[index];
                        if (val == thisInfo.byteArr[0])
                        {
                            thisInfo.matchCnt = 1;
                            thisInfo.srcIndx = 1;

                            m_VerPollTarget.nRollDetCount = 1;
                            retval = 1;
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
            else if (stateType == VERSTR_STATE.STATE_MINILEN)
            {
                if (0 < count)
                {
                    do
                    {
                        RespInfo pCurrentStr = m_VerPollTarget.respList.ToArray()[index1];
                        startIndx = pCurrentStr.srcIndx;
                        pRespBytes = pCurrentStr.byteArr;
                        // The matchCnt check stops a fully matched entry from advancing further,
                        // and srcIndx stops at the last byte so the index stays inside the array.
                        if ((pCurrentStr.matchCnt < pRespBytes.Length) && (val == pRespBytes[startIndx]))
                        {
                            tmpLen = pRespBytes.Length;
                            tmpIndx = startIndx + 1;
                            if (tmpIndx < tmpLen)
                            {
                                pCurrentStr.srcIndx = tmpIndx;
                            }
                            pCurrentStr.matchCnt = pCurrentStr.matchCnt + 1;
                            retval = 1;
                            matchValid = true;
                        }
                        index1 = index1 + 1;
                    } while (index1 < count);
                }
                m_VerPollTarget.nRollDetCount = m_VerPollTarget.nRollDetCount + 1;

                // Example: three prefixes share their first 9 bytes and differ in the 10th. A byte
                // equal to the second one's 10th advances only that entry. On the next byte none
                // advances, and the second has 10 against 9, so m_RespSelIndex becomes 1 and 10 is
                // returned.
                if (matchValid == false)
                {
                    count1 = 0;
                    if (0 < count)
                    {
                        do
                        {
                            pNextStr = m_VerPollTarget.respList.ToArray()[count1];
                            if (pNextStr.matchCnt > 3)
                            {
                                i = 0;
                                do
                                {
                                     pNextStr = m_VerPollTarget.respList.ToArray()[i];
                                     tmpMatchCnt2 = pNextStr.matchCnt;
                                     if (matchMax < tmpMatchCnt2)
                                     {
                                         matchMax = tmpMatchCnt2;
                                         m_RespSelIndex = i;
                                         retval = matchMax;   
                                     }
                                     ++i;
                                 } while (i < count); 
                                break;
                            }
                            else
                            {
                                ++count1;
                            }
                        } while (count1 < count);
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns a new array with the selected prefix's bytes, so ScanDataForVer copies from it
        /// without touching the table.
        /// </summary>
        public byte[] GetVerString()
        {
            return (byte[])m_VerPollTarget.respList.ToArray()[m_RespSelIndex].byteArr.Clone();
        }

        /// <summary>
        /// Rebuilds one table entry with its poll command and expected prefixes; a type with no
        /// case leaves the table unchanged. The list order matters because CheckAndGetVerInfo takes
        /// the first prefix it finds.
        /// </summary>
        public void RegisterSetupInfo(VERINFO_TYPE verType)
        {
            if (m_VerPollList != null)
            {
                List<string> respTmpList = new List<string>();
                respTmpList.Clear();
                switch (verType)
                {
                    case VERINFO_TYPE.JALVEMEX_PTWS:
                        respTmpList.Add("$PTWS,VERSION,VAL,");
                        VerPollInfo ptwsVer = new VerPollInfo("$PTWS,VERSION,GET*0C", respTmpList);
                        m_VerPollList[(int)VERINFO_TYPE.JALVEMEX_PTWS] = ptwsVer;
                        break;
                    case VERINFO_TYPE.CSR_PSRF:
                        respTmpList.Add("$PSRF195,G");
                        respTmpList.Add("$PSRF195,N");
                        respTmpList.Add("$PSRF195,5");
                        VerPollInfo csrVer = new VerPollInfo("$PSRF125*21", respTmpList);
                        m_VerPollList[(int)VERINFO_TYPE.CSR_PSRF] = csrVer;
                        break;
                    case VERINFO_TYPE.MTK_PMTK:
                        respTmpList.Add("$PMTK705,");
                        VerPollInfo mtkVer = new VerPollInfo("$PMTK605*31", respTmpList);
                        m_VerPollList[(int)VERINFO_TYPE.MTK_PMTK] = mtkVer;
                        break;
                    case VERINFO_TYPE.STM_PSTM:
                        respTmpList.Add("$GPTXT,JALVEMEX SW V");
                        respTmpList.Add("$GPTXT,Jalvemex V");
                        respTmpList.Add("$GPTXT,S");
                        respTmpList.Add("$GPTXT,Jalvemex version");
                        VerPollInfo stmVer = new VerPollInfo("$PSTMGETSWVER,255*17", respTmpList);
                        m_VerPollList[(int)VERINFO_TYPE.STM_PSTM] = stmVer;
                        break;
                    default:
                        break;
                }
            }
        }

        #region -SetupInfo- Fields
        DataSrc theData;
        /// <summary>
        /// Poll state, abort and skip counters, and the found version strings, read and written by
        /// every public method.
        /// </summary>
        SetupInfoCtrl m_SetupInfoCtrl;
        /// <summary>
        /// Raw sentence being assembled by ScanDataForVer; m_VerCharCnt is its fill count.
        /// </summary>
        byte[] m_VerStr;

        /// <summary>
        /// One entry per VERINFO_TYPE value, indexed by its integer value, with length
        /// VERINFO_TYPE.MAX.
        /// </summary>
        VerPollInfo[] m_VerPollList;

        /// <summary>
        /// Entry currently matched against; SetTargetVer refills its fields instead of replacing
        /// it.
        /// </summary>
        VerPollInfo m_VerPollTarget;
        /// <summary>
        /// Entry picked by the last GetSDKVerPollCommand in POLL state, which SetSetupInfoStart
        /// makes the target.
        /// </summary>
        VERINFO_TYPE m_CurrPollSel;
        /// <summary>
        /// Index of the prefix DetectVerString picked in the target's list, read by GetVerString.
        /// </summary>
        int m_RespSelIndex;
        MODULE_SEL_TYPE m_ModType;
        VERSTR_STATE m_State;
        int m_VerCharCnt;

        /// <summary>
        /// Per-log flags; results are cleared only when both are off.
        /// </summary>
        bool m_SetupInMsgFileOn;
        bool m_SetupInRawFileOn;
        #endregion -SetupInfo- Fields
    }
    #endregion SetupInfo

    #region Track Info
    #region -SatTrackInfo-
    /// <summary>
    /// Plain holder of two public integers with no behavior.
    /// </summary>
    public class SatTrackInfo
    {
        public int gpsSatCount;
        public int val;
    }
    #endregion -SatTrackInfo-
    #endregion Track Info
}
