/*
 * Sets up the main window's state and holds helpers for sending commands, opening the manual,
 * detecting the module's baud rate and releasing resources. The constructor picks the session and
 * makes sure its directory and settings file exist. It then reads start-up options from the
 * settings XML, can reset the saved window placement once, and wires the placement load and save
 * handlers. Commands go out through dataSrc with a checksum added when missing, after which
 * dataSrc may move the port's baud rate. Baud detection runs on a BackgroundWorker that steps
 * through fixed rates until GGA sentences arrive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    public partial class MainForm : Form
    {
        #region Fields
        /// <summary>
        /// BuildCmdAndSend returns null while this is null; ReleaseMainFormResources disposes it
        /// and sets it back to null.
        /// </summary>
        public DataSrc dataSrc;
        public CNMEAParserWin32 m_NMEAParser32;
        /// <summary>
        /// Starts as 17 ASCII '0' characters, so each byte is 0x30, not 0.
        /// </summary>
        public byte[] WindowOpenStatus;
        private System.Windows.Forms.Timer TID_GSV_TIMEOUT;
        private System.Windows.Forms.Timer TID_200MS_TIMEOUT;
        private WindowPlacement m_RestoreWindow;
        /// <summary>
        /// Supplies the session ID that sets the current session and the status-bar prefix below.
        /// </summary>
        private SessionControl m_SessControl;
        private DelayWork m_DelayWork;
        private BackgroundWorker m_AutoBaudBW;
        private List<string> m_OpenComPortList;
        private List<MenuNmeaCmdItem> m_BasicCmdItemList;
        private List<MenuNmeaCmdItem> m_UserCmdItemList;

        private bool isPaused;
        private bool m_LoggerMode;
        private bool m_WndClosePend;
        private bool setAutoDet;
        private bool m_ModSelOrDetected;
        private bool m_NavStateTestOn;
        private bool m_EngConfigRun;
        private bool m_EngConfigEntryOn;
        private bool m_ClearAllDisplayPanels;
        private bool m_DisMtkEASY;
        private bool m_AutoChangeBaudDis;
        private bool m_RefAsDef;
        private bool m_RefPosUsed;

        /// <summary>
        /// Number of typed characters collected before the entered password is compared.
        /// </summary>
        private int m_EngPWLen;
        private int m_EngConfigSecCount;
        private int m_One5thSecCount;
        private int m_ClearDispTimeoutCnt;
        private int m_ReplayIntvInMs = 1000;
        private uint m_uGPGSVRxTimeout, m_uGLGSVRxTimeout, m_uGAGSVRxTimeout;
        private uint m_uOldGPGSVRxCount, m_uOldGLGSVRxCount, m_uOldGAGSVRxCount;
        private double m_NewTTFFTime;
        private NMEA_GGA_FIXTYPE m_FixType;
        private STOP_PLAY_STATE m_StopPlayState;
        public MODULE_SEL_TYPE m_ModuleSelType;
        private NMEA_VER_STD m_NmeaVer;

        public string m_AppTitleStr;
        private string m_ModNameSelOrDetected, m_ModSelectStr, m_StatusInfoStr, m_StatusBarHeadStr;
        private string m_LogMsgFileName, m_LogRawDataFileName, m_LogEngSatsInfoFileName, m_LogEngPosStatsFileName;
        private string m_LogMsgStatusStr, m_LogRawDataStatusStr, m_LogEngSatsInfoStatusStr;
        private string m_ReplayFileName, m_ReplayStatusStr, m_NavTestFileName;
        private string m_DefaultUserPath, m_DefaultCmdsPath, m_EEntryPW;
        private string m_RefLat, m_RefLon;
        private string m_ModuleFullName;
        private Color m_NmeaMonWndBackColor;
        private Image m_PlaybackBmp, m_PlayStopBmp;

        private AboutPriraLorWnd aboutJalvemexWnd;
        private AzimuthElevation azimuthElevation;
        private CustomMonitorWnd customMonitorWnd;
        private DataOverviewWnd dataOverviewWnd;
        private DataPlots dataPlots;
        private FileConvWnd fileConvWnd;
        private FileDLCtrl fileDLCtrl;
        private JalvemexEngToolWnd jalvemexEngToolWnd;
        private LogDataConfigWnd logDataConfigWnd;
        public LoopItWnd loopItWnd;
        public MapWnd mapWnd;
        private MODRControlWnd moDRControlWnd;
        public MODRImu1TDataView moDRImu1TDataView;
        public MODRImuRawDataView moDRImuRawDataView;
        public MODRSetupWnd moDRSetupWnd;
        private MTKHostMgrWnd mtkHostMgrWnd;
        private NavStatesMonitorWnd navStatesMonitorWnd;
        public NMEAMonitorWnd nmeaMonitorWnd;
        private PanelStatusWnd panelStatusWnd;
        private ProductSelWnd productSelWnd;
        private ReferencePosWnd referencePosWnd;
        private ScatterPlot scatterPlot;
        private SessionSelWnd sessionSelWnd;
        private SettingsWnd settingsWnd;
        private SignalQuality signalQualityWnd;
        private STMDRControlWnd stmDRControlWnd;
        private STMDR3DGyroDataView stmDRGyroDataView;
        private UserCommandsWnd userCommandsWnd;
        #endregion

        #region Delegate fields (invoked by DataSrc and DllIOHandler)
        public ClearEpoStatusDispDel ClearEpoStatusDispEvent;
        public CloseEngFilesDel CloseEngFilesEvent;
        public ConfigureSigMuteDel ConfigureSigMuteEvent;
        public DllOutputDbgMsgDel DllOutputDbgEvent;
        public EpoProgBrStepDel EpoProgBrStepEvent;
        public ImportPropSpecMessageDel ImportPropSpecMessageEvent;
        public PosFixTTFFDel PosFixTTFFEvent;
        public PostNavInfoDel PostNavInfoEvent;
        public PostNavStatesDel PostNavStatesEvent;
        public PostTrkInfoDel PostTrkInfoEvent;
        public QueryEPOStatusDel QueryEPOStatusEvent;
        public SetAutoDetBaudDel SetAutoDetBaudEvent;
        public SetAutoModuleDetDel SetAutoModuleDetEvent;
        public SetFileDLProtoDel SetFileDLProtoEvent;
        public UpdateAllWindowsByPropNmeaDel UpdateAllWindowsByPropNmeaEvent;
        public UpdateAllWindowsDel UpdateAllWindowsEvent;
        public WriteRcTBoxCustomDel WriteRcTBoxCustomEvent;
        public WriteRcTBoxRxDel WriteRcTBoxRxEvent;
        #endregion

        public MainForm()
        {
            InitializeComponent();
            // Encoded from a string of '0' characters, so every status byte starts at 0x30.
            WindowOpenStatus = Encoding.ASCII.GetBytes(new string('0', 17));
            // Only ports present at start-up; a port added later is not in this list.
            m_OpenComPortList = new List<string>(System.IO.Ports.SerialPort.GetPortNames());
            // The executable's file name without its directory.
            m_ModuleFullName = Path.GetFileName(Application.ExecutablePath);
            m_PlaybackBmp = PlayStopStripButton.Image;
            m_PlayStopBmp = stopReplayToolStripMenuItem.Image;

            // session: the start-up session, or session 0 when that one is still marked busy
            m_SessControl = new SessionControl();
            m_SessControl.PopulateSessList();
            int sessID = m_SessControl.GetStartSessionID();
            if (sessID < 0)
            {
                // UpdateStartSessionID(0) returns the ID that is then made current.
                sessID = m_SessControl.UpdateStartSessionID(0);
            }
            RegiControl.SetSessionIDCurrent(sessID);
            // For session 2 the prefix is "[Session ID: 2] ".
            m_StatusBarHeadStr = "[Session ID: " + sessID + "] ";
            m_DefaultUserPath = "C:\\";
            m_DefaultCmdsPath = "C:\\";
            // Created first so the settings files below have a directory to go into.
            if (!Directory.Exists(SettingConfig.GetSessionDirNameWithPath()))
            {
                Directory.CreateDirectory(SettingConfig.GetSessionDirNameWithPath());
            }
            // When a session has no settings file yet, its files are created and the settings
            // saved before they are read back below.
            if (!File.Exists(SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File)))
            {
                CreateSessionFiles();
                SaveSessionSettings();
            }

            // settings
            string configFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            // When no document is returned, the defaults stay in place: engineering start-up off
            // and both paths "C:\".
            XmlDocument configFile = SettingConfig.GetXMLDocument(configFileName);
            if (configFile != null)
            {
                configFile.Load(configFileName);
                // Flags are stored as the text "1" or "0"; any other value reads as false.
                m_EngConfigRun = (XMLConfig.ReadFromConfigFile(configFile, "EngStartup", "0") == "1");
                m_DefaultUserPath = XMLConfig.ReadFromConfigFile(configFile, "DefaultUserPath", "C:\\");
                m_DefaultCmdsPath = XMLConfig.ReadFromConfigFile(configFile, "DefaultCmdsPath", "C:\\");
                m_AutoChangeBaudDis = (XMLConfig.ReadFromConfigFile(configFile, "DisAutoChangeBaud", "0") == "1");
                m_DisMtkEASY = (XMLConfig.ReadFromConfigFile(configFile, "DisMtkEASY", "0") == "1");
                if (XMLConfig.ReadFromConfigFile(configFile, "DefaultStartup", "0") == "1")
                {
                    // Restore Default Placement: forget the saved window placement once
                    File.Delete(SettingConfig.GetConfigFileNameWithPath(XMLFileType.WINDOWSTATES_File));
                    // Recreated empty, so the existence check below still finds the file and turns
                    // off registry use.
                    CreateXMLFileNew(SettingConfig.GetConfigFileNameWithPath(XMLFileType.WINDOWSTATES_File));
                    // The flag is cleared and saved so the placement reset happens on this start
                    // only.
                    XMLConfig.WriteToConfigFile(configFile, "DefaultStartup", "0");
                    configFile.Save(configFileName);
                }
                SettingConfig.CloseXMLDocument(configFile);
            }
            if (File.Exists(SettingConfig.GetConfigFileNameWithPath(XMLFileType.WINDOWSTATES_File)))
            {
                // UseRegistry is changed only when the window-state file exists.
                SettingConfig.UseRegistry = false;
            }

            InitializeBasicCmdList();
            InitializeUserCmdList();
            InitModules();
            m_DelayWork = new DelayWork();

            m_RestoreWindow = new WindowPlacement();
            m_RestoreWindow.ParentName = "MainForm";
            m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();
            m_RestoreWindow.LoadStateEvent += LoadState;
            m_RestoreWindow.SaveStateEvent += SaveState;
            m_RestoreWindow.Parent = this;
        }

        // Ctrl+E opens a 15 s window in which the engineering password is typed
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace and Enter are not collected.
            if (m_EngConfigEntryOn && !char.IsControl(e.KeyChar))
            {
                m_EEntryPW += e.KeyChar;
                // Checked once enough characters are typed. Right or wrong, entry mode ends and
                // the buffer is cleared, so another try needs the entry key again.
                if (m_EEntryPW.Length >= m_EngPWLen)
                {
                    m_EngConfigEntryOn = false;
                    if (m_EEntryPW == "ENG_PW")
                    {
                        JalvemexEngEntryBox();
                    }
                    m_EEntryPW = "";
                }
            }
        }

        public bool AutoChangeBaudDis
        {
            get { return m_AutoChangeBaudDis; }
        }

        // adds the checksum when the command has none and the line end, sends it and moves the PC baud along
        unsafe string BuildCmdAndSend(string cmd, bool armTime)
        {
            // A null command or no data source sends nothing and returns null.
            if (cmd == null || dataSrc == null)
            {
                return null;
            }
            string cmdStr = cmd.Trim();
            // A command that already contains '*' is sent as given, and its checksum is not
            // checked.
            if (cmdStr.IndexOf('*') < 0)
            {
                // The checksum covers the text after '$', so TrimStart removes every leading '$'
                // before the bytes reach ComputeChkSum.
                byte[] body = Encoding.ASCII.GetBytes(cmdStr.TrimStart('$'));
                byte cSum;
                // fixed pins the array so the pointer stays valid during the call.
                fixed (byte* p = body)
                {
                    cSum = ComputeChkSum(p, (uint)body.Length);
                }
                // X2 gives two upper-case hex digits, so a sum of 10 is written as "*0A".
                cmdStr = cmdStr + "*" + cSum.ToString("X2");
            }
            // On a failed write the baud switch is skipped and null is returned.
            if (!dataSrc.WriteSerialPortText(cmdStr + "\r\n", armTime))
            {
                return null;
            }
            // Gets the final text, checksum included, after the write has gone out.
            dataSrc.AutoSwitchPortBaudrate(cmdStr);
            return cmdStr;
        }

        // the user's manual beside the program, in the default viewer
        void LoadUsersManual()
        {
            try
            {
                // Resolved against the program's base directory, not the current working
                // directory.
                string manual = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PriraLor_UsersManual.html");
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Mono opens no documents by shell execute: the desktop's opener does
                    Process.Start("xdg-open", "\"" + manual + "\"");
                }
                else
                {
                    // On Windows, Process.Start with a file path opens it in the viewer registered
                    // for that file type.
                    Process.Start(manual);
                }
            }
            catch (Exception ex)
            {
                // A missing file or a missing viewer is shown to the user and is not rethrown.
                MessageBox.Show("LoadUsersManual Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        // tries each baud rate: switches the module from MTK binary back to NMEA and waits for sentences
        object AutoBaudWork(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Rates are tried in ascending order; the first one at which GGA sentences arrive ends
            // the search.
            uint[] baudList = { 4800, 9600, 19200, 38400, 57600, 115200 };
            foreach (uint baud in baudList)
            {
                // Cancellation is checked only before each rate, not during the 1.5 s wait.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return false;
                }
                // A rate at which the port cannot be reopened is skipped.
                if (!dataSrc.ReConnectPortNewBaud(baud.ToString()))
                {
                    continue;
                }
                // Progress 0 is reported for each rate that opened, and progress 1 once sentences
                // arrived.
                worker.ReportProgress(0);
                // MTK binary packet: preamble, length, id 253 (to NMEA), mode 0, baud, checksum, CR LF
                byte[] packet = new byte[14];
                packet[0] = 0x04; packet[1] = 0x24; packet[2] = 14; packet[3] = 0;
                packet[4] = 253; packet[5] = 0; packet[6] = 0;
                // The baud is stored low byte first: 9600 (0x2580) gives bytes 0x80, 0x25, 0, 0.
                packet[7] = (byte)baud; packet[8] = (byte)(baud >> 8); packet[9] = (byte)(baud >> 16); packet[10] = (byte)(baud >> 24);
                // XOR of bytes 2 through 10, which excludes the two leading bytes; packet[11]
                // starts at 0, so it ends up holding the XOR.
                for (int i = 2; i < 11; i++)
                {
                    packet[11] ^= packet[i];
                }
                packet[12] = 0x0D; packet[13] = 0x0A;
                dataSrc.WriteSerialPortBin(packet, packet.Length);
                NP_DATA_GGA gga;
                m_NMEAParser32.GetGPGGAData(out gga);
                // A change in the GGA receive count after the 1.5 s wait means sentences were
                // decoded at this rate; other sentence types do not count.
                uint oldCount = gga.uRxCount;
                MyDelayInMs(1500);
                m_NMEAParser32.GetGPGGAData(out gga);
                if (gga.uRxCount != oldCount)
                {
                    worker.ReportProgress(1);
                    return true;
                }
            }
            // False when no rate worked, and also false on cancellation, with e.Cancel set.
            return false;
        }

        void ReleaseMainFormResources()
        {
            // The worker is stopped before dataSrc is disposed, since the worker uses dataSrc.
            KillAutoBaudThread();
            if (TID_GSV_TIMEOUT != null)
            {
                TID_GSV_TIMEOUT.Dispose();
            }
            if (TID_200MS_TIMEOUT != null)
            {
                TID_200MS_TIMEOUT.Dispose();
            }
            if (dataSrc != null)
            {
                dataSrc.Dispose();
                // Set to null so later calls, such as BuildCmdAndSend, see no data source.
                dataSrc = null;
            }
        }
    }
}
