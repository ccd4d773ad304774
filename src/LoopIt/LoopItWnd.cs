/*
 * Drives repeated GNSS receiver tests against a networked signal simulator from a WinForms window.
 * Mode 7 mutes the simulated signal and times each re-acquisition. Mode 8 applies decreasing power
 * levels and records when navigation and tracking are first reported at each level. btnStart_Click
 * reads the settings, opens the log file and the simulator, and creates a TestMode7 or TestMode8
 * handle. This form then advances the handle's CurrTModeState from UpdatePosFixTTFF,
 * UpdateNavInfo, UpdateTrkInfo and progTimer_Tick. m_TestHandle is the shared switch: each of
 * these reads it into a local and does nothing while it is null, and StopTheTest clears it before
 * tearing down.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    public partial class LoopItWnd : Form
    {
        #region Associated Events
        public delegate void LoopItClosingEvHandler(object sender, FormClosingEventArgs e);
        public event LoopItClosingEvHandler LoopItClosingEvent;
        public delegate void SendTestCmdEvHandler(object sender, SendTestCmdEventArgs e);
        public event SendTestCmdEvHandler SendTestCmdEvent;
        #endregion

        private DataSrc theData;
        private string m_DefaultUserPath;

        private TestHandleCtrl m_TestHandle;
        private TEST_MODE_TYPE m_TestMode;
        private List<TEST_MODE_TYPE> m_TestModeList;
        private List<TTFF_TEST_TYPE> m_ResetTypeList;
        /// <summary>
        /// Reset type as the integer value of the chosen TTFF_TEST_TYPE, passed unchanged in
        /// SendTestCmdEventArgs by LoopItStart.
        /// </summary>
        private int m_ResetType;
        private int m_LoopCount;
        /// <summary>
        /// Number of the loop in progress. btnStart_Click zeroes it and only LoopItStart increments
        /// it, so it equals m_LoopCount once the last loop has started.
        /// </summary>
        private int m_CurrLoop;
        /// <summary>
        /// Row number for the test-mode log. LogTestModeRow increments it before writing, so the
        /// first row of a test is 1.
        /// </summary>
        private int m_SeqNum;
        private uint m_SigMuteSec;
        private float m_StartPwrLevel;
        private float m_StopPwrLevel;
        /// <summary>
        /// Power level currently applied to the simulator, in dBm. It starts at m_StartPwrLevel and
        /// DecrementCurrPwrLevel keeps it from going below m_StopPwrLevel.
        /// </summary>
        private float m_CurrPwrLevel;
        private SIM_SIGSTEP_SIZE m_PwrStepSize;
        /// <summary>
        /// Set after a successful simulator connect and cleared by StopTheTest, so the scenario end
        /// and socket close are sent only while connected.
        /// </summary>
        private bool m_SimOpened;
        /// <summary>
        /// Reference time for GetProgSec. ResetProgSecAsReaqcTimer and ClearNavTrkInfo both reset
        /// it.
        /// </summary>
        private DateTime m_ProgStartTime;

        /// <summary>
        /// Mode 8 monitoring flags. Each is set by the first nav or track report after
        /// ClearNavTrkInfo, which also stores the elapsed seconds in m_NavSec or m_TrkSec.
        /// </summary>
        private bool m_NavReported;
        private bool m_TrkReported;
        private int m_NavType;
        private double m_NavSec;
        private double m_TrkSec;
        /// <summary>
        /// Latest tracking report per satellite source, indexed by SAT_SRC_TYPE. It is allocated by
        /// ClearNavTrkInfo, so it stays null until SetGSimWithCurrPwrLevel has run once.
        /// </summary>
        private SatTrkInfoEventArgs[] m_TrkInfo;

        public LoopItWnd(bool engRun, MODULE_SEL_TYPE modSelType, DataSrc data, string defUserPath)
        {
            // If any step below throws, the finally block disposes the half-built form before the
            // exception leaves the constructor. For example, a stored value outside a
            // NumericUpDown's range makes its Value setter throw.
            bool constructed = false;
            try
            {
                InitializeComponent();

                theData = data;
                m_DefaultUserPath = defUserPath;
                m_TestHandle = null;
                m_SimOpened = false;

                // m_TestModeList and cbxTestMode.Items are filled in the same order, so a combo
                // index is used directly as a list index in btnStart_Click and SaveLoopItSettings.
                m_TestModeList = new List<TEST_MODE_TYPE>();
                m_TestModeList.Add(TEST_MODE_TYPE.RE_ACQ_TTFF_AT_SIGNAL_LEVEL);
                m_TestModeList.Add(TEST_MODE_TYPE.NAV_TRK_SENSITIVITY);
                cbxTestMode.Items.Add("7: Re-acquisition TTFF at Signal Level");
                cbxTestMode.Items.Add("8: Nav and Track Sensitivity");
                cbxTestMode.SelectedIndex = 0;

                cbxPwrStep.Items.Add("0.5 dB");
                cbxPwrStep.Items.Add("1.0 dB");
                // btnStart_Click casts the combo index straight to SIM_SIGSTEP_SIZE, so the item
                // order has to follow the enum order.
                cbxPwrStep.SelectedIndex = (int)SIM_SIGSTEP_SIZE.SIZE_1_0;

                // The list must exist before UpdateModuleType fills it. LoadLoopItSettings runs
                // afterwards so the stored reset index is checked against the final item count.
                m_ResetTypeList = new List<TTFF_TEST_TYPE>();
                UpdateModuleType(modSelType);
                LoadLoopItSettings();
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

        #region Members used by MainForm
        public void UpdateModuleType(MODULE_SEL_TYPE modSelType)
        {
            UpdateResetTypePerModule(modSelType);
        }

        public void UpdateResetTypePerModule(MODULE_SEL_TYPE modSelType)
        {
            // The selection is captured before Items.Clear so it can be restored. For example,
            // index 3 survives a switch between the SiRF, STM and MTK types, but falls back to 0
            // for any other module type, which gets only three entries.
            int sel = cbxResetType.SelectedIndex;

            m_ResetTypeList.Clear();
            cbxResetType.Items.Clear();
            // m_ResetTypeList and the combo items stay parallel, so btnStart_Click maps the
            // selected index to a TTFF_TEST_TYPE.
            m_ResetTypeList.Add(TTFF_TEST_TYPE.HOT_START);
            cbxResetType.Items.Add("Hot Start");
            m_ResetTypeList.Add(TTFF_TEST_TYPE.WARM_START);
            cbxResetType.Items.Add("Warm Start");
            m_ResetTypeList.Add(TTFF_TEST_TYPE.COLD_START);
            cbxResetType.Items.Add("Cold Start");
            switch (modSelType)
            {
                case MODULE_SEL_TYPE.TYPE_SIRF:
                    m_ResetTypeList.Add(TTFF_TEST_TYPE.SIRF_FACTORY_RESET);
                    cbxResetType.Items.Add("Factory Reset");
                    break;
                case MODULE_SEL_TYPE.TYPE_STM:
                    m_ResetTypeList.Add(TTFF_TEST_TYPE.STM_SYSTEM_RESET);
                    cbxResetType.Items.Add("System Reset");
                    break;
                case MODULE_SEL_TYPE.TYPE_MTK:
                    m_ResetTypeList.Add(TTFF_TEST_TYPE.MTK_FULL_COLD_RESET);
                    cbxResetType.Items.Add("Full Cold Start");
                    break;
                default:
                    break;
            }
            cbxResetType.SelectedIndex = (sel >= 0 && sel < cbxResetType.Items.Count) ? sel : 0;
        }

        public void UpdatePosFixTTFF(IntTypeEventArgs fix)
        {
            // Working on a local copy means that once StopTheTest clears m_TestHandle, later
            // callbacks return here instead of acting on a stopped test.
            TestHandleCtrl handle = m_TestHandle;
            if (handle == null)
            {
                return;
            }

            switch (handle.CurrTModeState)
            {
                case TMODE_FSM_STATE.TM7_WAIT_TTFF_STATE:
                    // Seconds since the loop's timer reset, logged as the re-acquisition time
                    // together with fix.Param2 written as its NMEA_GGA_FIXTYPE name.
                    string reacqSec = GetProgSec().ToString("0.0", CultureInfo.InvariantCulture);
                    LogTestModeRow("REACQ," + ((NMEA_GGA_FIXTYPE)fix.Param2).ToString() + "," + reacqSec);
                    WriteLbCmdsWnd("Loop " + m_CurrLoop + ": re-acquired in " + reacqSec + " seconds", false);

                    // With m_LoopCount 10, fixes in loops 1 to 9 go back to muting the signal, and
                    // the fix in loop 10 ends the session.
                    if (m_CurrLoop < m_LoopCount)
                    {
                        handle.CurrTModeState = TMODE_FSM_STATE.TM7_MUTE_SIG_STATE;
                    }
                    else
                    {
                        handle.CurrTModeState = TMODE_FSM_STATE.ONE_SESSION_COMPLETE;
                    }
                    break;

                case TMODE_FSM_STATE.TM8_WAIT_TTFF_STATE:
                    // Param1 is divided by 1000 for display, so 35200 is shown as 35.2 seconds.
                    WriteLbCmdsWnd("Loop " + m_CurrLoop + ": TTFF " + (fix.Param1 / 1000.0).ToString("0.0", CultureInfo.InvariantCulture) +
                                   " seconds. Monitor NAV & TRK state...", false);
                    // Clearing here restarts the timer, so the nav and track seconds logged later
                    // count from this fix.
                    ClearNavTrkInfo();
                    handle.CurrTModeState = TMODE_FSM_STATE.TM8_NAV_TRK_MONI_STATE;
                    break;

                default:
                    break;
            }
        }

        public void UpdateNavInfo(int navType)
        {
            TestHandleCtrl handle = m_TestHandle;
            if (handle == null || handle.CurrTModeState != TMODE_FSM_STATE.TM8_NAV_TRK_MONI_STATE)
            {
                return;
            }

            // The first nav report after a clear records its type and time. Later nav reports
            // change nothing until tracking has also been reported. The next nav report after that
            // writes the row and ends monitoring for this level.
            if (m_NavReported && m_TrkReported)
            {
                LogNavTrkRow();
                handle.CurrTModeState = TMODE_FSM_STATE.TM8_MONI_COMPLETE_STATE;
            }
            else if (!m_NavReported)
            {
                m_NavReported = true;
                m_NavType = navType;
                m_NavSec = GetProgSec();
            }
        }

        public void UpdateTrkInfo(SatTrkInfoEventArgs args)
        {
            TestHandleCtrl handle = m_TestHandle;
            if (handle == null || handle.CurrTModeState != TMODE_FSM_STATE.TM8_NAV_TRK_MONI_STATE)
            {
                return;
            }

            // args.SatSrc must be below SAT_SRC_TYPE.SRC_MAX. A later report for the same source
            // replaces the earlier one, while m_TrkSec keeps the time of the first report after
            // the clear.
            m_TrkInfo[args.SatSrc] = args;
            if (!m_TrkReported)
            {
                m_TrkReported = true;
                m_TrkSec = GetProgSec();
            }
        }

        public void ConfigureSigMute(string muteSec)
        {
            if (m_TestHandle == null)
            {
                return;
            }
            // A nonzero result only logs a warning; the mute is still reported in the window.
            int result = Module1.SGMod_SendCtrlCmd(GPS_SIM_CMDTYPE.GSIM_SIG_MUTE, muteSec);
            CheckSimResult(result);
            // The loop number shown is m_CurrLoop + 1 because the mute comes before LoopItStart
            // increments the counter for the next loop.
            WriteLbCmdsWnd("Loop " + (m_CurrLoop + 1) + ": signal muted for " + muteSec + " seconds", false);
            SetDelaySecDisplay("Signal muted: " + muteSec + " sec");
        }
        #endregion

        #region Members used by the test modes
        public uint SigMuteSec
        {
            get { return m_SigMuteSec; }
        }

        public void LoopItStart(bool newSession)
        {
            // Without a new session the timer is not reset here, so the elapsed time keeps
            // counting from its last reset.
            if (newSession)
            {
                ResetProgSecAsReaqcTimer();
            }
            m_CurrLoop++;
            lblLoopStatus.Text = "Loop: " + m_CurrLoop + " / " + m_LoopCount;
            WriteLbCmdsWnd("Loop " + m_CurrLoop + ": send " + cbxResetType.Text, false);
            SetDelaySecDisplay("Wait for fix...");

            if (SendTestCmdEvent != null)
            {
                // Raised only when a handler is attached. The reset value is the TTFF_TEST_TYPE
                // integer stored by btnStart_Click.
                SendTestCmdEvent(this, new SendTestCmdEventArgs(m_ResetType, true, true));
            }
        }

        public void MuteGSimSignal()
        {
            // The mute request goes through theData rather than straight to the simulator, with
            // the seconds as a decimal string.
            theData.ConfigureSigMute(m_SigMuteSec.ToString());
        }

        public void SetGSimWithCurrPwrLevel()
        {
            // Formatted with one decimal in the invariant culture, so -130 is sent and shown as
            // "-130.0".
            string level = m_CurrPwrLevel.ToString("0.0", CultureInfo.InvariantCulture);
            int result;

            // All three constellations get the same level. The results are OR-ed, so a failure in
            // any of them triggers the single warning in CheckSimResult.
            result = Module1.SGMod_SendSetPwrLev(GNSS_SIM_SIGTYPE.GSIM_SIG_GPS, level);
            result |= Module1.SGMod_SendSetPwrLev(GNSS_SIM_SIGTYPE.GSIM_SIG_GLONASS, level);
            result |= Module1.SGMod_SendSetPwrLev(GNSS_SIM_SIGTYPE.GSIM_SIG_BEIDOU, level);
            CheckSimResult(result);

            lblPwrLevel.Text = "Signal: " + level + " dBm";
            // Each level change starts a new nav/track measurement: earlier reports are dropped
            // and the timer restarts.
            ClearNavTrkInfo();
        }

        public void ResetProgSecAsReaqcTimer()
        {
            m_ProgStartTime = DateTime.Now;
            lblProgSec.Text = "Sec: 0";
        }

        public void StopTModeService()
        {
            TestHandleCtrl handle = m_TestHandle;
            if (handle != null)
            {
                handle.StopTModeService();
            }
        }

        public void StopTheTest()
        {
            // m_TestHandle is cleared before the handle is stopped, so callbacks arriving during
            // teardown find no test. With no test active, as on form close, this only closes the
            // log file and re-enables the settings.
            TestHandleCtrl handle = m_TestHandle;

            progTimer.Stop();
            m_TestHandle = null;
            if (handle != null)
            {
                handle.StopTModeService();
                theData.TurnOffNavTrkMonitor();
                SetDelaySecDisplay("");
            }
            theData.CloseTestModeLogFile();

            if (m_SimOpened)
            {
                // Ends the scenario before closing the socket; neither result is checked.
                Module1.SGMod_SendCtrlCmd(GPS_SIM_CMDTYPE.GSIM_SCN_END, "");
                Module1.SGMod_CloseSocket();
                m_SimOpened = false;
            }
            EnableSettings(true);
        }

        public void WriteLbCmdsWnd(string str, bool addTime)
        {
            if (addTime)
            {
                str = PriraLorFuncs.GetPCTimestamp() + "  " + str;
            }
            lbCmds.Items.Add(str);
            // Scrolls the list so the newest line is visible.
            lbCmds.TopIndex = lbCmds.Items.Count - 1;
        }

        public void SetDelaySecDisplay(string str)
        {
            lblDelaySec.Text = str;
        }

        public bool ReachStopPwrLevel()
        {
            // Inclusive comparison: a level equal to the stop level counts as reached.
            return (m_CurrPwrLevel <= m_StopPwrLevel);
        }

        public void DecrementCurrPwrLevel(float step)
        {
            // Clamps at the stop level. From -149.5 dBm with a 1.0 dB step the result is -150.5,
            // which becomes -150 when the stop level is -150, so ReachStopPwrLevel then returns
            // true.
            m_CurrPwrLevel -= step;
            if (m_CurrPwrLevel < m_StopPwrLevel)
            {
                m_CurrPwrLevel = m_StopPwrLevel;
            }
        }

        public double GetPwrStepSize()
        {
            // Any value other than SIZE_0_5 gives 1.0 dB.
            return (m_PwrStepSize == SIM_SIGSTEP_SIZE.SIZE_0_5) ? 0.5 : 1.0;
        }
        #endregion

        #region Local functions
        private double GetProgSec()
        {
            // Uses wall-clock time, so a change to the system clock during a test shifts the
            // result.
            return (DateTime.Now - m_ProgStartTime).TotalSeconds;
        }

        private void LogTestModeRow(string str)
        {
            m_SeqNum++;
            // The row gets a CRLF line end and is tagged with the test mode's integer value.
            theData.LogTestModeData(str + "\r\n", m_SeqNum, (int)m_TestMode);
        }

        private void ClearNavTrkInfo()
        {
            m_NavReported = false;
            m_TrkReported = false;
            // A fresh array drops reports from the previous level or loop. Restarting the timer
            // makes m_NavSec and m_TrkSec relative to this point.
            m_TrkInfo = new SatTrkInfoEventArgs[(int)SAT_SRC_TYPE.SRC_MAX];
            m_ProgStartTime = DateTime.Now;
        }

        private string GetTrkInfoStr(SAT_SRC_TYPE src)
        {
            SatTrkInfoEventArgs info = m_TrkInfo[(int)src];
            if (info == null)
            {
                // A source with no track report is logged with zero count, min and max.
                return ",0,0,0";
            }
            return "," + info.SatTrkCount + "," + info.SatCnoMin + "," + info.SatCnoMax;
        }

        private void LogNavTrkRow()
        {
            string level = m_CurrPwrLevel.ToString("0.0", CultureInfo.InvariantCulture);
            // Any nonzero nav type counts as navigating.
            string navTag = (m_NavType == 0) ? "NO_NAV" : "NAV";

            // Row layout is tag, level, nav seconds, track seconds, then count, min and max for
            // GPS, GLONASS and BDS, e.g. NAV,-140.0dBm,12.3,4.1,8,20,38 followed by the other two
            // sources.
            LogTestModeRow(navTag + "," + level + "dBm," +
                           m_NavSec.ToString("0.0", CultureInfo.InvariantCulture) + "," +
                           m_TrkSec.ToString("0.0", CultureInfo.InvariantCulture) +
                           GetTrkInfoStr(SAT_SRC_TYPE.SRC_GPS) +
                           GetTrkInfoStr(SAT_SRC_TYPE.SRC_GLONASS) +
                           GetTrkInfoStr(SAT_SRC_TYPE.SRC_BDS));
            WriteLbCmdsWnd(level + " dBm: " + navTag + " after " + m_NavSec.ToString("0.0", CultureInfo.InvariantCulture) + " seconds", false);
        }

        private void CheckSimResult(int result)
        {
            // Zero means the simulator accepted the command. A failure is only logged and the test
            // continues.
            if (result != 0)
            {
                WriteLbCmdsWnd("GNSS simulator did not take the command.", true);
            }
        }

        private void EnableSettings(bool enb)
        {
            cbxTestMode.Enabled = enb;
            cbxResetType.Enabled = enb;
            nudLoopCount.Enabled = enb;
            nudSigMuteSec.Enabled = enb;
            nudStartPwr.Enabled = enb;
            nudStopPwr.Enabled = enb;
            cbxPwrStep.Enabled = enb;
            tbxSimPCName.Enabled = enb;
            btnScnFile.Enabled = enb;
            btnStart.Enabled = enb;
            // The Stop button is always the opposite of the settings, so only one of Start and
            // Stop is usable at a time.
            btnStop.Enabled = !enb;
        }

        private void LoadLoopItSettings()
        {
            string xmlFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SIGGENCONFIG_File);
            XmlDocument xmlDoc = SettingConfig.GetXMLDocument(xmlFile);
            // Without a config document, the values set in the constructor remain.
            if (xmlDoc == null)
            {
                return;
            }
            // External resources are not resolved while loading the config.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFile);
            // TestMode is stored as the enum value, not the combo index, and is mapped back
            // through m_TestModeList. A value not in the list selects the first mode.
            int mode = m_TestModeList.IndexOf((TEST_MODE_TYPE)Convert.ToInt32(XMLConfig.ReadFromConfigFile(xmlDoc, "TestMode", "7")));
            cbxTestMode.SelectedIndex = (mode < 0) ? 0 : mode;
            int reset = Convert.ToInt32(XMLConfig.ReadFromConfigFile(xmlDoc, "ResetType", "0"));
            // ResetType is stored as a combo index. An index past the current module's list
            // selects Hot Start.
            cbxResetType.SelectedIndex = (reset < cbxResetType.Items.Count) ? reset : 0;
            // Numbers are parsed in the invariant culture, so the file reads the same under any
            // locale.
            nudLoopCount.Value = Convert.ToDecimal(XMLConfig.ReadFromConfigFile(xmlDoc, "LoopCount", "10"), CultureInfo.InvariantCulture);
            nudSigMuteSec.Value = Convert.ToDecimal(XMLConfig.ReadFromConfigFile(xmlDoc, "SigMuteSec", "30"), CultureInfo.InvariantCulture);
            nudStartPwr.Value = Convert.ToDecimal(XMLConfig.ReadFromConfigFile(xmlDoc, "StartPwrLevel", "-130"), CultureInfo.InvariantCulture);
            nudStopPwr.Value = Convert.ToDecimal(XMLConfig.ReadFromConfigFile(xmlDoc, "StopPwrLevel", "-150"), CultureInfo.InvariantCulture);
            cbxPwrStep.SelectedIndex = Convert.ToInt32(XMLConfig.ReadFromConfigFile(xmlDoc, "PwrStepSize", "1"));
            tbxSimPCName.Text = XMLConfig.ReadFromConfigFile(xmlDoc, "SimPCName", "");
            tbxScnFile.Text = XMLConfig.ReadFromConfigFile(xmlDoc, "SimScnFile", "");
            SettingConfig.CloseXMLDocument(xmlDoc);
        }

        private void SaveLoopItSettings()
        {
            string xmlFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SIGGENCONFIG_File);
            XmlDocument xmlDoc = SettingConfig.GetXMLDocument(xmlFile);
            if (xmlDoc == null)
            {
                return;
            }
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlFile);
            // Mirrors LoadLoopItSettings: the test mode is written as its enum value, while reset
            // type and step size are written as combo indexes.
            XMLConfig.WriteToConfigFile(xmlDoc, "TestMode", ((int)m_TestModeList[cbxTestMode.SelectedIndex]).ToString());
            XMLConfig.WriteToConfigFile(xmlDoc, "ResetType", cbxResetType.SelectedIndex.ToString());
            XMLConfig.WriteToConfigFile(xmlDoc, "LoopCount", nudLoopCount.Value.ToString(CultureInfo.InvariantCulture));
            XMLConfig.WriteToConfigFile(xmlDoc, "SigMuteSec", nudSigMuteSec.Value.ToString(CultureInfo.InvariantCulture));
            XMLConfig.WriteToConfigFile(xmlDoc, "StartPwrLevel", nudStartPwr.Value.ToString(CultureInfo.InvariantCulture));
            XMLConfig.WriteToConfigFile(xmlDoc, "StopPwrLevel", nudStopPwr.Value.ToString(CultureInfo.InvariantCulture));
            XMLConfig.WriteToConfigFile(xmlDoc, "PwrStepSize", cbxPwrStep.SelectedIndex.ToString());
            XMLConfig.WriteToConfigFile(xmlDoc, "SimPCName", tbxSimPCName.Text);
            XMLConfig.WriteToConfigFile(xmlDoc, "SimScnFile", tbxScnFile.Text);
            xmlDoc.Save(xmlFile);
            SettingConfig.CloseXMLDocument(xmlDoc);
        }
        #endregion

        #region Event Handlers
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Settings are copied into fields first so the running test does not read the
                // controls, which are disabled further down.
                m_TestMode = m_TestModeList[cbxTestMode.SelectedIndex];
                m_ResetType = (int)m_ResetTypeList[cbxResetType.SelectedIndex];
                m_LoopCount = (int)nudLoopCount.Value;
                m_SigMuteSec = (uint)nudSigMuteSec.Value;
                m_StartPwrLevel = (float)nudStartPwr.Value;
                m_StopPwrLevel = (float)nudStopPwr.Value;
                m_PwrStepSize = (SIM_SIGSTEP_SIZE)cbxPwrStep.SelectedIndex;
                // Saved before any later step can fail, so the chosen settings persist even if the
                // start is abandoned.
                SaveLoopItSettings();

                // An already open log file is reused. If no file is chosen, the start ends here
                // before the simulator is contacted.
                if (theData.fileIo.IsTestModeRecordFileOpened() == false)
                {
                    string logFile = theData.OpenTestModeFileRecord(m_DefaultUserPath, "LoopIt_TestMode" + (int)m_TestMode);
                    if (logFile == null)
                    {
                        return;
                    }
                    // The chosen file's folder becomes the default path for later file choices.
                    m_DefaultUserPath = PriraLorFuncs.ExtractPathFromName(logFile);
                    WriteLbCmdsWnd("Log file: " + logFile, false);
                }

                // Nonzero means the connection failed, and m_SimOpened stays false so StopTheTest
                // sends nothing to the simulator.
                if (Module1.SGMod_OpenSpGenDll(tbxSimPCName.Text) != 0)
                {
                    MessageBox.Show("Cannot connect to the GNSS simulator PC \"" + tbxSimPCName.Text + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                m_SimOpened = true;
                // A scenario is selected only when a file name is given; the run command is sent
                // either way.
                if (tbxScnFile.Text.Length > 0)
                {
                    CheckSimResult(Module1.SGMod_SendCtrlCmd(GPS_SIM_CMDTYPE.GSIM_SCN_SELECT, tbxScnFile.Text));
                }
                CheckSimResult(Module1.SGMod_SendCtrlCmd(GPS_SIM_CMDTYPE.GSIM_SCN_RUN, ""));

                theData.SimSetup(cbxTestMode.Text + " / " + cbxResetType.Text + " / Loops " + m_LoopCount +
                                 " / Mute " + m_SigMuteSec + " sec / Signal " + nudStartPwr.Value.ToString(CultureInfo.InvariantCulture) +
                                 " to " + nudStopPwr.Value.ToString(CultureInfo.InvariantCulture) + " dBm step " + GetPwrStepSize().ToString("0.0", CultureInfo.InvariantCulture) +
                                 " dB / Simulator " + tbxSimPCName.Text + " " + tbxScnFile.Text);

                // Counters and power level are reset only after the simulator connection succeeds.
                m_SeqNum = 0;
                m_CurrLoop = 0;
                m_CurrPwrLevel = m_StartPwrLevel;
                lblLoopStatus.Text = "Loop: 0 / " + m_LoopCount;
                if (m_TestMode == TEST_MODE_TYPE.RE_ACQ_TTFF_AT_SIGNAL_LEVEL)
                {
                    m_TestHandle = new TestMode7(this);
                }
                else
                {
                    // Mode 8 also starts the nav test service and turns on continuous nav and
                    // track monitoring through theData.
                    m_TestHandle = new TestMode8(this);
                    theData.StartNavTestSvc();
                    theData.TurnOnNavTrkMonitor(NAV_TRK_UPDATE_TYPE.UPDATE_CONTINUOUS);
                }
                EnableSettings(false);
                WriteLbCmdsWnd("Test started: " + cbxTestMode.Text, true);

                // Applying the power level also allocates m_TrkInfo and restarts the timer, so it
                // runs before the handle's service starts. The timer is then reset once more and
                // its label set to zero as the test start.
                SetGSimWithCurrPwrLevel();
                ResetProgSecAsReaqcTimer();
                m_TestHandle.StartTModeService();
                // progTimer drives the seconds display and the end-of-session handling for mode 8.
                progTimer.Start();
            }
            catch (Exception ex)
            {
                // Any exception in the start sequence is shown in a message box instead of
                // propagating.
                MessageBox.Show("btnStart_Click Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Acts only while a test is running.
            if (m_TestHandle != null)
            {
                StopTheTest();
                WriteLbCmdsWnd("Test stopped by user.", true);
            }
        }

        private void btnScnFile_Click(object sender, EventArgs e)
        {
            // A null result means no file was chosen, and the current text is kept.
            string scnFile = theData.GetSimGENScnFilePath(m_DefaultUserPath);
            if (scnFile != null)
            {
                tbxScnFile.Text = scnFile;
            }
        }

        private void progTimer_Tick(object sender, EventArgs e)
        {
            TestHandleCtrl handle = m_TestHandle;
            if (handle == null)
            {
                return;
            }
            // Whole seconds since the last timer reset, truncated toward zero.
            lblProgSec.Text = "Sec: " + ((int)GetProgSec()).ToString();

            // Mode 8 ends a session at the stop level: run the next loop from the start level, or complete the test.
            if (m_TestMode == TEST_MODE_TYPE.NAV_TRK_SENSITIVITY && handle.CurrTModeState == TMODE_FSM_STATE.ONE_SESSION_COMPLETE)
            {
                // With m_LoopCount 3, sessions ending in loops 1 and 2 restart at the start level,
                // and the session ending in loop 3 sets TEST_COMPLETE.
                if (m_CurrLoop < m_LoopCount)
                {
                    // Restoring the start level through SetGSimWithCurrPwrLevel also clears the
                    // nav/track data before the state returns to INIT_TEST_STATE.
                    m_CurrPwrLevel = m_StartPwrLevel;
                    SetGSimWithCurrPwrLevel();
                    handle.CurrTModeState = TMODE_FSM_STATE.INIT_TEST_STATE;
                }
                else
                {
                    handle.CurrTModeState = TMODE_FSM_STATE.TEST_COMPLETE;
                }
            }
        }

        private void LoopItWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any running test first, so the simulator and log file are closed before
            // settings are saved and the closing event is raised with the same arguments.
            StopTheTest();
            SaveLoopItSettings();
            if (LoopItClosingEvent != null)
            {
                LoopItClosingEvent(this, e);
            }
        }
        #endregion
    }
}
