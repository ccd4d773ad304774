/*
 * Session startup, child-window launching and module-command plumbing for the main MDI form.
 * Choosing Run in the session selection window raises an event handled by SessionSelRunFeature. It
 * creates or reuses the session directory, writes port, baud and module into the settings XML,
 * reads the default paths back, marks the session busy and resets the displays. Each child window
 * is kept in a field, so a later request restores and activates it instead of opening a second
 * copy. Commands go out through BuildCmdAndSend, are echoed to the NMEA monitor and are logged.
 * Driver and parser callbacks reach the MTK host manager window only while it exists and is not
 * disposed.
 */
namespace PriraLor
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opening session selection first stops the auto-baud worker and the engineering-files
        /// feature. The window is kept in sessionSelWnd, so a repeated click reuses the open
        /// instance instead of creating another.
        /// </summary>
        private void sessionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                //Aborting AutoBaud thread if it is running. No reason to keep it running.
                KillAutoBaudThread();
                // Called directly with a null sender and null arguments rather than through an
                // event.
                AbortEngFilesEventFeature(null, null);

                if (this.sessionSelWnd == null) {  // if no Session Selection window open, open one
                    // The window gets the shared data source, the session control and the session
                    // ID currently held by RegiControl.
                    sessionSelWnd = new SessionSelWnd(dataSrc, m_SessControl, RegiControl.m_SessionID);
                    sessionSelWnd.MdiParent = this;
                    sessionSelWnd.SessionSelClosingEvent += CloseForm;
                    // Running a session from this window lands in SessionSelRunFeature below. A
                    // product request lands in SessSelectProduct, which opens the product selector
                    // with the SESSSEL caller ID.
                    sessionSelWnd.SessionSelRunEvent += SessionSelRunFeature;
                    sessionSelWnd.SelProductEvent += SessSelectProduct;
                    sessionSelWnd.Show();
                }
                else {
                    // A minimized window is restored before Activate so that the brought-forward
                    // window is actually visible.
                    if (sessionSelWnd.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
                        sessionSelWnd.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                    sessionSelWnd.Activate();
                }
                // Runs in both branches: the monitor title state is reset and the module selection
                // text is emptied before the title is rebuilt, so the title no longer shows a
                // previous module.
                ResetNMEAMonTitleState();
                m_ModSelectStr = "";
                UpdateMainFormTitle();
            }
            catch (System.Exception ee)
            {
                // Any failure while building or wiring the window is shown with the error icon and
                // swallowed, so the menu stays usable.
                System.Windows.Forms.MessageBox.Show("Session Selection error:\n" + ee.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void SessionSelRunFeature(object sender, SessionSelRunEventArgs e)
        {
            {
                // Running a session counts as a module selection; the chosen module type is kept
                // for later detection logic.
                m_ModSelOrDetected = true;
                m_ModNameSelOrDetected = e.ModuleType;
                string lastCfgFileName, defCfgFileName;
                bool read_from_last_cfg, new_session_dir;
                int newSessionID;
                string comPort, baudRate, modType, lastCfgWithPath, teststr;

                newSessionID = e.SessionID;
                comPort = e.PortName;
                baudRate = e.BaudRate;
                modType = e.ModuleType;
                // The current session ID is recorded before any settings path below is looked up.
                RegiControl.SetSessionIDCurrent(newSessionID);
                // By default the existing settings file is reused. Only option 1 clears this flag,
                // either because no directory exists or because the user answers Yes to
                // overwriting. Any other option, or answering No, takes the reuse path.
                read_from_last_cfg = true;
                new_session_dir = false;
                // This path is tested for existence and, when needed, created as the session
                // directory.
                lastCfgWithPath = SettingConfig.GetSessionDirNameWithPath();
                // e.SelOption == 1 creates (or overwrites) the session directory and files
                if (e.SelOption == 1) {  // new session create selected
                    
                    if (System.IO.Directory.Exists(lastCfgWithPath)) {

                        // Answering No leaves read_from_last_cfg true, so an existing session is
                        // then treated exactly like reopening it.
                        if (System.Windows.Forms.MessageBox.Show("A session configuration directory with the same name already exits.\n\nDo you want to overwrite it?", "Session configuration storage", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {  // user override = Yes
                            read_from_last_cfg = false;
                        }

                    }
                    else {
                        // A brand-new directory is remembered so the "Last" keys can be seeded
                        // below; an overwritten directory keeps its earlier "Last" values.
                        new_session_dir = true;
                        read_from_last_cfg = false;
                    }
                    if (!read_from_last_cfg) {
                        // User pressed Yes button or no old session directory at all
                        if (System.IO.Directory.CreateDirectory(lastCfgWithPath) != null) {

                            // Ensures all seven session XML files exist. Files already present are
                            // left as they are, and the keys below are then written again into the
                            // settings file.
                            if (CreateSessionFiles()) {
                                // A failed save is reported but does not stop the steps that
                                // follow.
                                if (!SaveSessionSettings(e)) {
                                    System.Windows.Forms.MessageBox.Show("SaveSessionSettings error.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                }
                                // Re-opens the settings file after SaveSessionSettings has saved
                                // it, so these writes land on top of that content.
                                teststr = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                                System.Xml.XmlDocument defaultHostConfigFile = SettingConfig.GetXMLDocument(teststr);
                                if (defaultHostConfigFile != null) {
                                    defaultHostConfigFile.Load(teststr);
                                    XMLConfig.WriteToConfigFile(defaultHostConfigFile, "Comm Port", comPort);
                                    XMLConfig.WriteToConfigFile(defaultHostConfigFile, "Baud", baudRate);
                                    XMLConfig.WriteToConfigFile(defaultHostConfigFile, "JalvemexModule", modType);
                                    // Only a new session directory gets "Last" values. When
                                    // overwriting, the previous last-used port, baud and module
                                    // stay as they were.
                                    if (new_session_dir) {
                                        XMLConfig.WriteToConfigFile(defaultHostConfigFile, "Last Comm Port", comPort);
                                        XMLConfig.WriteToConfigFile(defaultHostConfigFile, "Last Baud", baudRate);
                                        XMLConfig.WriteToConfigFile(defaultHostConfigFile, "Last JalvemexModule", modType);
                                    }
                                    defaultHostConfigFile.Save(teststr);
                                    SettingConfig.CloseXMLDocument(defaultHostConfigFile);
                                }
                                teststr = SettingConfig.GetConfigFileNameWithPath(XMLFileType.WINDOWSTATES_File);
                                // CreateSessionFiles has just made sure this file exists, so on
                                // this path the registry is normally switched off in favour of the
                                // window-states file.
                                if (System.IO.File.Exists(teststr)) {
                                    SettingConfig.UseRegistry = false;
                                }
                                // Refreshes the session list so that the new or overwritten
                                // session shows up.
                                if (m_SessControl != null) {
                                    m_SessControl.PopulateSessList();
                                }
                                
                            }
                        }
                    }

                }
                // Reopen path: only the "Last Comm Port", "Last Baud" and "Last JalvemexModule"
                // keys are updated. The stored "Comm Port", "Baud" and module keys keep their
                // saved values.
                if (read_from_last_cfg) {
                    lastCfgFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                    System.Xml.XmlDocument UserHostDefaultConfigFile = SettingConfig.GetXMLDocument(lastCfgFileName);
                    if (UserHostDefaultConfigFile != null) {
                        UserHostDefaultConfigFile.Load(lastCfgFileName);
                        XMLConfig.WriteToConfigFile(UserHostDefaultConfigFile, "Last Comm Port", comPort);
                        XMLConfig.WriteToConfigFile(UserHostDefaultConfigFile, "Last Baud", baudRate);
                        XMLConfig.WriteToConfigFile(UserHostDefaultConfigFile, "Last JalvemexModule", modType);
                        UserHostDefaultConfigFile.Save(lastCfgFileName);
                        SettingConfig.CloseXMLDocument(UserHostDefaultConfigFile);
                    }
                }

                // Runs for every option: the default user and command paths are reloaded from the
                // session's settings file, with "C:\\" passed as the fallback.
                defCfgFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                System.Xml.XmlDocument UserHostConfigFile = SettingConfig.GetXMLDocument(defCfgFileName);
                if (UserHostConfigFile != null) {
                    UserHostConfigFile.Load(defCfgFileName);
                    m_DefaultUserPath = XMLConfig.ReadFromConfigFile(UserHostConfigFile, "DefaultUserPath", "C:\\");
                    m_DefaultCmdsPath = XMLConfig.ReadFromConfigFile(UserHostConfigFile, "DefaultCmdsPath", "C:\\");
                    SettingConfig.CloseXMLDocument(UserHostConfigFile);
                }

                // The session is flagged busy only after its files are in place.
                RegiControl.SetSessionIDBusy(newSessionID, true);
                string stateStr = "[Session ID: " + newSessionID + "] ";
                m_StatusBarHeadStr = stateStr;
                // Example: session 3 on COM5 at 9600 gives "[Session ID: 3] State: Connected
                // [COM5, Baud 9600]". m_StatusBarHeadStr keeps only the "[Session ID: 3] " prefix,
                // which SetAutoDetBaud reuses.
                stateStr = stateStr + "State: " + "Connected [" + e.PortName + ", Baud " + e.BaudRate + "]";
                
                mainWndStatusLabel.Text = stateStr;
                // The rest resets per-run state: the auto-detect count, sleep prevention, the TTFF
                // time, the GGA fix type set to invalid, and all displays.
                m_NMEAParser32.SetAutoDetCount(false);
                KeepSystemAwake(true);
                m_NewTTFFTime = 0;
                m_FixType = NMEA_GGA_FIXTYPE.FIXTYPE_INVALID;
                ClearAllDisplays();

            }
        }

        /// <summary>
        /// Writes a minimal XML skeleton, a declaration plus an empty ParameterSettings root, only
        /// when the file is missing. An existing file is never touched. The method returns true on
        /// every path that doesn't throw. Exceptions from StreamWriter propagate to the caller.
        /// </summary>
        bool CreateXMLFileNew(string fileWithPath)
        {
            if (!System.IO.File.Exists(fileWithPath))
            {
                System.IO.StreamWriter writer = new System.IO.StreamWriter(fileWithPath);
                if (writer != null)
                {
                    writer.AutoFlush = true;
                    // The empty root element lets XmlDocument.Load succeed later, so
                    // WriteToConfigFile has a document to add keys to.
                    writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    writer.WriteLine("<ParameterSettings></ParameterSettings>");
                    writer.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Overwrites the session keys in the settings file from the run arguments. The default
        /// paths written are whatever m_DefaultUserPath and m_DefaultCmdsPath hold at call time. It
        /// returns false when the document can't be obtained, when args is null, or after an
        /// exception has been shown.
        /// </summary>
        bool SaveSessionSettings(SessionSelRunEventArgs args)
        {
            bool retBool = false;
            try
            {
                string saveFileName;
                saveFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);

                System.Xml.XmlDocument newFile = SettingConfig.GetXMLDocument(saveFileName);
                if (newFile != null && args != null)
                {

                    string prtName, bdRate, modType, desc;
                    desc = args.SessionDesc;
                    prtName = args.PortName;
                    bdRate = args.BaudRate;
                    modType = args.ModuleType;
                    newFile.Load(saveFileName);
                    XMLConfig.WriteToConfigFile(newFile, "Description", desc);
                    // New sessions are always stored with DefaultStartup set to "0".
                    XMLConfig.WriteToConfigFile(newFile, "DefaultStartup", "0");
                    XMLConfig.WriteToConfigFile(newFile, "Comm Port", prtName);
                    XMLConfig.WriteToConfigFile(newFile, "Baud", bdRate);
                    XMLConfig.WriteToConfigFile(newFile, "JalvemexModule", modType);
                    XMLConfig.WriteToConfigFile(newFile, "DefaultUserPath", m_DefaultUserPath);
                    XMLConfig.WriteToConfigFile(newFile, "DefaultCmdsPath", m_DefaultCmdsPath);

                    newFile.Save(saveFileName);
                    SettingConfig.CloseXMLDocument(newFile);
                    retBool = true;
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("SaveSessionConfig error:\n" + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return retBool;
        }


        /// <summary>
        /// Variant without arguments that writes starting values for a fresh session: placeholder
        /// description, DefaultStartup "0", baud "4800" and module "NON-SPECIFIC". The default
        /// paths come from the current fields. Failures are reported the same way and give false.
        /// </summary>
        bool SaveSessionSettings()
        {
            System.Xml.XmlDocument newFile;
            string prtName, saveFileName;
            bool retBool = false;
            // Falls back to "COM1" when no port is listed as open.
            prtName = "COM1";
            try
            {
                {
                    // Initial new session
                    string desc;
                    desc = "Add description ...";
                    saveFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                    newFile = SettingConfig.GetXMLDocument(saveFileName);
                    if (newFile != null)
                    {
                        newFile.Load(saveFileName);
                        XMLConfig.WriteToConfigFile(newFile, "Description", desc);
                        XMLConfig.WriteToConfigFile(newFile, "DefaultStartup", "0");
                        if (m_OpenComPortList.Count > 0) {
                            // Takes the first entry of the open-port collection in its enumeration
                            // order.
                            prtName = m_OpenComPortList.ToArray()[0];
                        }
                        XMLConfig.WriteToConfigFile(newFile, "Comm Port", prtName);
                        XMLConfig.WriteToConfigFile(newFile, "Baud", "4800");
                        XMLConfig.WriteToConfigFile(newFile, "JalvemexModule", "NON-SPECIFIC");
                        XMLConfig.WriteToConfigFile(newFile, "DefaultUserPath", m_DefaultUserPath);
                        XMLConfig.WriteToConfigFile(newFile, "DefaultCmdsPath", m_DefaultCmdsPath);

                        newFile.Save(saveFileName);
                        SettingConfig.CloseXMLDocument(newFile);
                        retBool = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("SaveSessionConfig error:\n" + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return retBool;
        }

        /// <summary>
        /// Resolves the paths of the seven session XML files and makes sure each exists. The
        /// &amp;&amp; chain stops at the first false result. Because CreateXMLFileNew returns true
        /// unless it throws, in practice failure arrives as an exception, which is shown and turned
        /// into false.
        /// </summary>
        bool CreateSessionFiles()
        {
            bool retBool = false;
            try
            {
                string settingsFile, windowStatesFile, tl1MonitHistFile, custFiltFile, userCmdsFile, mtkConfigFile, sigGenConfigFile;
                settingsFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                windowStatesFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.WINDOWSTATES_File);
                tl1MonitHistFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.TL1MONITHIST_File);
                custFiltFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.CUSTFILT_File);
                userCmdsFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.USERCOMMANDS_File);
                mtkConfigFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.MTKCONFIG_File);
                sigGenConfigFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SIGGENCONFIG_File);

                if (CreateXMLFileNew(settingsFile) && CreateXMLFileNew(windowStatesFile) && CreateXMLFileNew(tl1MonitHistFile) && CreateXMLFileNew(custFiltFile) && CreateXMLFileNew(userCmdsFile) && CreateXMLFileNew(mtkConfigFile) && CreateXMLFileNew(sigGenConfigFile))
                {
                    retBool = true;
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("CreateSessionFiles error:\n" + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return retBool;
        }

        /// <summary>
        /// Clears only the display windows that are currently open; each field is null-checked, so
        /// closed views are skipped.
        /// </summary>
        void ClearAllDisplayPanels()
        {
            if (scatterPlot != null) {
                // The scatter plot is reset with argument 0.
                scatterPlot.ResetData(0);
            }
            if (signalQualityWnd != null) {
                signalQualityWnd.ClearSignalQualityPlot();
                signalQualityWnd.ClearSignalQualityPlot();
            }

            if (azimuthElevation != null) {
                azimuthElevation.ClearAzimElevPlot();
            }

            if (dataPlots != null) {
                dataPlots.ClearDataPlot();
            }
            if (panelStatusWnd != null) {
                panelStatusWnd.ClearPanelStatusData();
            }

            if (moDRControlWnd != null) {
                moDRControlWnd.ClearMODRStatesPanel();
            }

            if (moDRImu1TDataView != null) {
                moDRImu1TDataView.ClearIMU1TPanes();
            }

        }

        /// <summary>
        /// A new SystemSleepCtrl is created on each call. true asks it to keep the system awake,
        /// while false asks it to resume normal sleep mode. SessionSelRunFeature calls this with
        /// true when a session starts.
        /// </summary>
        void KeepSystemAwake(bool set)
        {
            SystemSleepCtrl sysCtrl = new SystemSleepCtrl();
            if (sysCtrl != null) {
                if (set) {
                    sysCtrl.KeepSystemAwake();
                }
                else {
                    sysCtrl.ResumeSystemSleepMode();
                }
            }
        }

        /// <summary>
        /// Forwards navigation info from Param1 to the loop window, only while that window is open.
        /// </summary>
        private void PostNavInfo(IntTypeEventArgs args)
        {
            if (this.loopItWnd != null) {
                this.loopItWnd.UpdateNavInfo(args.Param1);
            }
        }

        /// <summary>
        /// Passes satellite tracking info unchanged to the loop window when it is open.
        /// </summary>
        private void PostTrkInfo(SatTrkInfoEventArgs args)
        {
            if (this.loopItWnd != null) {
                this.loopItWnd.UpdateTrkInfo(args);
            }
        }

        /// <summary>
        /// Passes the dialog's string to the loop window's signal-mute setup; nothing happens when
        /// the window is closed.
        /// </summary>
        private void ConfigureSigMute(DialogBoxEventArgs args)
        {
            if (this.loopItWnd != null) {
                this.loopItWnd.ConfigureSigMute(args.StrStr);
            }
        }

        private void ePOHostManagerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LaunchMTKHostMgrWnd();
        }

        /// <summary>
        /// Param1 is cast to MTK_EPO_CMD_TYPE. Only HOST_QUERY_EPO and values in the inclusive
        /// range HOST_RST_PROP_CMDS through HOST_RESTART_COLD, in enum numeric order, are sent. Any
        /// other value is ignored silently.
        /// </summary>
        void MTKHostMgrCmdFeature(object sender, IntTypeEventArgs e)
        {
            MTK_EPO_CMD_TYPE hostCmdSel;
            hostCmdSel = (MTK_EPO_CMD_TYPE)e.Param1;
            if (hostCmdSel == MTK_EPO_CMD_TYPE.HOST_QUERY_EPO || (hostCmdSel >= MTK_EPO_CMD_TYPE.HOST_RST_PROP_CMDS && hostCmdSel <= MTK_EPO_CMD_TYPE.HOST_RESTART_COLD)) {
                string hostCmdStr;
                // The enum value is passed back as an int index to look up the MTK command text,
                // which BuildSendLogCommand then sends, echoes and logs.
                hostCmdStr = GetHostCmdPerModule((int)hostCmdSel, MODULE_SEL_TYPE.TYPE_MTK);
                BuildSendLogCommand(hostCmdStr);
            }
        }

        /// <summary>
        /// Acts only for an MTK module with the host manager window open and Param2 equal to 2. It
        /// then copies the EPO sequence and result from dataSrc.EpoAcq into the window's message
        /// panel.
        /// </summary>
        void ImportPropSpecMessage(IntTypeEventArgs e)
        {
            // Only handle NMEA_PROP_SPEC_TYPE and RES_TYPE
            //
            if (e.Param1 == (int)MODULE_SEL_TYPE.TYPE_MTK) {
                EpoAcqStruct acqStruct;
                if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed)
                {
                    if (e.Param2 == 2)
                    {
                        acqStruct = dataSrc.EpoAcq;
                        mtkHostMgrWnd.MessagePanelUpdate(acqStruct.epoSeq, acqStruct.result);
                    }
                }
            }
        }
        /// <summary>
        /// String.Split always returns at least one element, so the first field is always readable.
        /// A line is forwarded whole when that field contains "PMTK" anywhere. For example
        /// "$PMTK010,001*xx" is passed on, while "$GPGGA,..." is not.
        /// </summary>
        public void PassThruProcessing(string str)
        {
            // Add this test to ensure PMTK ack or response is not blocked by CustomMonitor or
            // NMEA Monitor.
            string[] tempStringArray = str.Split(',');
            if (tempStringArray != null && tempStringArray[0].Contains("PMTK")) {
                if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed) {
                    mtkHostMgrWnd.MTKHostDisUpdate(str);
                }
            }
        }
        
        /// <summary>
        /// Matches a line whose first field contains "$PMTK010" and whose second field, cut at '*',
        /// is exactly "001". For example "$PMTK010,001*xx" splits into "$PMTK010" and "001*xx"; '*'
        /// is at index 3 and Substring(0, 3) gives "001".
        /// </summary>
        public void ParsePropNMEAMessage(string str)
        {
            // Add this test to ensure PMTK ack or response is not blocked by CustomMonitor or
            // NMEA Monitor.
            string[] tempStringArray = str.Split(',');
            if (tempStringArray != null) {
                string startStr = tempStringArray[0];
                if (startStr != null && startStr.Contains("$PMTK010")) {
                    string contentStr = tempStringArray[1];
                    if (contentStr != null) {
                        // A second field without '*' gives -1 here, and the line is ignored.
                        int index = contentStr.IndexOf('*');
                        if (index > -1) {
                            if (contentStr.Substring(0, index) == "001") {
                                if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed)
                                {
                                    // When the flag from SetDisMtkEASY is set, the disable command
                                    // is sent before EPO aiding starts, in the same order as
                                    // clicking that button in the window.
                                    if (m_DisMtkEASY) {
                                        // mimic user click on button DisMTKEasy in MTKHostMgrWnd.
                                        DisableMTKEasy();
                                    }
                                    mtkHostMgrWnd.HostEPOAiding();
                                }
                            }
                        }

                    }
                }
            }
        }
        
        /// <summary>
        /// Opens the MTK host manager as a single instance. The file-download controller must exist
        /// first because its handler is wired to the window's FileDLCtrlCmdEvent. In either branch
        /// the MTK config file is created afterwards when missing.
        /// </summary>
        void LaunchMTKHostMgrWnd()
        {
            try
            {
                
                if (fileDLCtrl == null) {
                    // Created once and kept across window openings, so the same controller serves
                    // every host manager window.
                    fileDLCtrl = new FileDLCtrl(dataSrc, this);
                }
                if (mtkHostMgrWnd == null)
                {
                    mtkHostMgrWnd = new MTKHostMgrWnd(dataSrc);
                    mtkHostMgrWnd.MdiParent = this;
                    mtkHostMgrWnd.MTKHostMgrClosingEvent += CloseForm;
                    mtkHostMgrWnd.FileDLCtrlCmdEvent += fileDLCtrl.FileDLCtrlCmdFeature;
                    mtkHostMgrWnd.MTKHostMgrCmdEvent += MTKHostMgrCmdFeature;
                    mtkHostMgrWnd.Show();
                    // Marks this window as open in the status array with the character byte '1'.
                    WindowOpenStatus[(int)WND_OPEN_STS_ID.MTK_Host_Mgr] = (byte)'1';
                }
                else
                {
                    if (mtkHostMgrWnd.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
                        mtkHostMgrWnd.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                    mtkHostMgrWnd.Activate();
                }
                // If the MTK host config file does not exist, create one. If exists, do nothing
                string wholeName;
                wholeName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.MTKCONFIG_File);
                if (!System.IO.File.Exists(wholeName)) {
                    CreateXMLFileNew(wholeName);
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("LaunchMTKHostMgrWnd Error:\n" + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        
        private void LaunchGyroDataView()
        {
            // Menu path into the same launcher used as an event handler; it passes null sender and
            // arguments.
            LaunchGyroDataViewSTM(null, null);
        }

        /// <summary>
        /// The gyro view is opened as a single instance. The parser is registered for 3D gyro and
        /// accelerometer updates only when the view is created. Reactivating an existing view
        /// therefore does not register the sources again.
        /// </summary>
        private void LaunchGyroDataViewSTM(object myObject, DialogBoxEventArgs e)
        {
            if (stmDRGyroDataView == null)
            {
                stmDRGyroDataView = new STMDR3DGyroDataView();
                stmDRGyroDataView.MdiParent = this;
                stmDRGyroDataView.STMDRGyroViewClosingEvent += CloseForm;
                stmDRGyroDataView.Show();
                // Register for 3DGyro msg updates ...
                DataSrc.m_NMEAParser32.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_3DGYRO);
                DataSrc.m_NMEAParser32.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_3DACC);
                WindowOpenStatus[(int)WND_OPEN_STS_ID.Gyro_Data_View] = (byte)'1';
            }
            else
            {
                if (stmDRGyroDataView.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
                    stmDRGyroDataView.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                stmDRGyroDataView.Activate();
            }
        }

        /// <summary>
        /// Sends the STM command at index 0 only when the serial port is open; otherwise the user
        /// is told the port is closed. The follow-up message is shown after the send, whatever the
        /// send result.
        /// </summary>
        private void DRClearCalCmdSTM(object myObject, System.EventArgs e)
        {
            SerialIO sIO;
            sIO = dataSrc.serialIO;
            if (sIO == null || sIO.IsSerialPortOpen() == false) {
                System.Windows.Forms.MessageBox.Show("COM port is not open.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else {
                string commandString;
                commandString = GetHostCmdPerModule(0, MODULE_SEL_TYPE.TYPE_STM);
                BuildSendLogCommand(commandString);
                System.Windows.Forms.MessageBox.Show("DR-calibration Clear won't take effect until the module is reset,\r\nby sending command or conducting power cycle.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The file name is stored even when dataSrc is null, but the log is opened and the UI
        /// updated only when it isn't. The folder of the chosen file becomes the default user path,
        /// which SaveSessionSettings later writes to the settings file.
        /// </summary>
        private void OpenRawDataFileFeatrure(object sender, StringTypeEventArgs e)
        {
            string newFileName = e.StrStr;
            m_LogRawDataFileName = newFileName;
            if (dataSrc != null)
            {
                dataSrc.OpenLogRawDataRecord(newFileName);
                logFileRecordSet(false);
                rewindStripButton.Enabled = true;
                m_LogRawDataStatusStr = "[Log Comport Data Open: " + m_LogRawDataFileName + "]";
                UpdateMainFormTitle();
                // Example: "D:\\logs\\run1.bin" would make the folder part of that name the new
                // default user path.
                m_DefaultUserPath = PriraLorFuncs.ExtractPathFromName(m_LogRawDataFileName);
            }
        }

        /// <summary>
        /// Same steps as the raw-data opener, but for the message log, using its own file-name and
        /// status-string fields.
        /// </summary>
        private void OpenMsgFileFeature(object sender, StringTypeEventArgs e)
        {
            string newFileName = e.StrStr;
            m_LogMsgFileName = newFileName;
            if (dataSrc != null)
            {
                
                dataSrc.OpenLogMsgFileRecord(newFileName);
                logFileRecordSet(false);
                rewindStripButton.Enabled = true;
                m_LogMsgStatusStr = "[Log File Open: " + m_LogMsgFileName + "]";
                UpdateMainFormTitle();
                m_DefaultUserPath = PriraLorFuncs.ExtractPathFromName(m_LogMsgFileName);
            }

        }
        /// <summary>
        /// Param1 equal to 1 turns logger mode on; any other value selects standard mode. The
        /// record button's back colour shows which mode is active.
        /// </summary>
        void SetLoggerMode(object sender, IntTypeEventArgs e)
        {
            System.Drawing.Color lmodeColor;
            bool Logger = (e.Param1 == 1);
            m_LoggerMode = Logger;
            if (Logger) {
                lmodeColor = LoggerModeColor;
            } else {
                lmodeColor = StdLogModeColor;
            }
            logFileRecordStripButton.BackColor = lmodeColor;

        }
        /// <summary>
        /// Empties the log and replay file names and their status strings. It doesn't refresh the
        /// title itself, so the old texts stay shown until UpdateMainFormTitle runs again.
        /// </summary>
        void ClearLogFileNamesStatusStrs()
        {
            m_LogMsgFileName = "";
            m_LogRawDataFileName = "";
            m_LogMsgStatusStr = ""; 
            m_LogRawDataStatusStr = "";
            m_LogEngSatsInfoFileName = "";
            m_LogEngSatsInfoStatusStr = "";
            m_LogEngPosStatsFileName = "";
            m_ReplayFileName = "";
            m_ReplayStatusStr = "";
        }

        /// <summary>
        /// Clears the form-wide pause flag, then releases the pause in each monitor or data view
        /// that is currently open.
        /// </summary>
        void ReleaseAllViewPause()
        {
            isPaused = false;
            if (nmeaMonitorWnd != null) {
                nmeaMonitorWnd.ReleaseViewPause();
            }

            if (customMonitorWnd != null) {
                customMonitorWnd.ReleaseViewPause();
            }

            if (stmDRGyroDataView != null) {
                stmDRGyroDataView.ReleaseViewPause();
            }

            if (moDRImuRawDataView != null) {
                moDRImuRawDataView.ReleaseViewPause();
            }

        }
        /// <summary>
        /// A null string does nothing. Otherwise the command is built and sent. When the send
        /// returns a string and the NMEA monitor is open, that string is echoed and logged.
        /// RestartModuleClearViewPlots always gets the original text, even when nothing could be
        /// echoed.
        /// </summary>
        void BuildSendLogCommand(string str)
        {
            if (str != null) {
                string cmdStr;
                cmdStr = BuildCmdAndSend(str, false);
                if (cmdStr != null && this.nmeaMonitorWnd != null) {
                    string tempStr;
                    StringTypeEventArgs sendArgs = new StringTypeEventArgs(cmdStr, cmdStr.Length);
                    // Control.Invoke runs the monitor's delegate on that window's UI thread and
                    // returns its result, which is the text written to the log files.
                    tempStr = (string)(this.nmeaMonitorWnd.Invoke(this.nmeaMonitorWnd.PostRcTBoxTxRxEvent, new object[] {
                            sendArgs
                        }));
                    dataSrc.LogCmdToFiles(tempStr);
                }
                RestartModuleClearViewPlots(str);
            }
        }

        private void dRControlPanelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Menu entry that only launches the DR control window.
            LaunchDRControlWnd();
        }

        /// <summary>
        /// Opens the file conversion window as a single instance; later clicks restore and activate
        /// it. Any failure is shown with the error icon.
        /// </summary>
        private void convertToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (fileConvWnd == null)
                {
                    fileConvWnd = new FileConvWnd(dataSrc);
                    fileConvWnd.MdiParent = this;
                    fileConvWnd.FileConvWndClosingEvent += CloseForm;
                    fileConvWnd.Show();
                }
                else
                {
                    if (fileConvWnd.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
                        fileConvWnd.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                    fileConvWnd.Activate();
                }
            }
            catch (System.Exception ee)
            {
                System.Windows.Forms.MessageBox.Show("FileConvertWnd Error:\n" + ee.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Writes text from the driver to the serial port. If the write reports failure, the user
        /// is told and Environment.Exit(0) ends the whole process. With dataSrc null the write is
        /// skipped, but the text still reaches the MTK message panel.
        /// </summary>
        public void DllOutputAscii(StringTypeEventArgs e)
        {
            string str;
            str = e.StrStr;
            try
            {
                if (dataSrc != null && !dataSrc.WriteSerialPortText(str, false)) {
                    System.Windows.Forms.MessageBox.Show("Serial communication failure. Port not exists or hardware failure.\n\nApplication exits!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    System.Environment.Exit(0);
                }
                if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed) {
                    mtkHostMgrWnd.MessagePanelUpdate(str);
                }
            }
            catch (System.Exception ee)
            {
                System.Windows.Forms.MessageBox.Show("DllOutputAscii Error: \r\n" + this.GetType().FullName + " " + ee.Message);
            }
        }

        /// <summary>
        /// Debug text from the driver reaches the MTK message panel only while that window is open.
        /// Lines with one of the listed markers get a PC timestamp prefix and a newline. For
        /// example "Open EPO file: a.dat" becomes "[&lt;timestamp&gt;] Open EPO file: a.dat\n". A "
        /// back to PMTK!" line is followed by "EPO transfer complete!". Any other line is passed on
        /// verbatim.
        /// </summary>
        void DllOutputDbg(StringTypeEventArgs e)
        {
            string str;
            str = e.StrStr;
            try
            {
                if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed) {

                    if (str.Contains("Open EPO file:") || str.Contains("SysTime aiding sent:") || str.Contains("RefPos aiding sent:") || str.Contains("Send the current packet 0") || str.Contains(" been sent!")) {
                        string tempStr;
                        string timeStr;
                        timeStr = PriraLorFuncs.GetPCTimestamp();
                        tempStr = "[" + timeStr + "] " + str + "\n";
                        mtkHostMgrWnd.MessagePanelUpdate(tempStr);
                    } else if (str.Contains(" back to PMTK!")) {
                        mtkHostMgrWnd.MessagePanelUpdate(str);
                        mtkHostMgrWnd.MessagePanelUpdate("EPO transfer complete!");
                    } else {
                        mtkHostMgrWnd.MessagePanelUpdate(str);
                    }
                }
            }
            catch (System.Exception ee)
            {
                System.Windows.Forms.MessageBox.Show("DllOutputDbg Error: \r\n" + this.GetType().FullName + " " + ee.Message);
            }
        }

        /// <summary>
        /// The IsDisposed check covers a window that was closed while the field still holds it; the
        /// calls then do nothing.
        /// </summary>
        public void EpoProgBrUpdateStep()
        {
            if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed) {
                mtkHostMgrWnd.EpoProgBrUpdateStep();
            }
        }

        /// <summary>
        /// Forwards to the host manager only while it is open and not disposed.
        /// </summary>
        public void ClearEpoStatusDisp()
        {
            if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed) {
                mtkHostMgrWnd.ClearEpoStatusDisplay();
            }
        }

        /// <summary>
        /// Passes the protocol number in Param1 to the host manager when it is open.
        /// </summary>
        public void SetFileDLProtocol(IntTypeEventArgs e)
        {
            if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed) {
                mtkHostMgrWnd.SetFileDLProtocol(e.Param1);
            }
        }

        /// <summary>
        /// Updates the status bar from the current port settings, prefixed with the session header
        /// set in SessionSelRunFeature. 0 shows "Attempting". Any other value first saves the baud
        /// as "Last Baud" in the settings file, then shows "Connected". For example, set 1 with
        /// COM5 at 115200 gives "...State: Connected [COM5, Baud 115200]".
        /// </summary>
        public void SetAutoDetBaud(int set)
        {
            CurrPortCfg current;
            current = dataSrc.currPortCfg;
            string prtName, baudRate;
            string stateStr;
            prtName = current.pName;
            baudRate = current.baud;
            if (set == 0) {
                stateStr = m_StatusBarHeadStr + "State: " + "Attempting [" + prtName + ", Baud " + baudRate + "]";
            } else {
                string configFileName;
                configFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                
                System.Xml.XmlDocument UserHostConfigFile = SettingConfig.GetXMLDocument(configFileName);
                if (UserHostConfigFile != null) {

                    UserHostConfigFile.Load(configFileName);
                    XMLConfig.WriteToConfigFile(UserHostConfigFile, "Last Baud", baudRate);
                    UserHostConfigFile.Save(configFileName);
                    SettingConfig.CloseXMLDocument(UserHostConfigFile);
                }
                stateStr = m_StatusBarHeadStr + "State: " + "Connected [" + prtName + ", Baud " + baudRate + "]";
            }
            mainWndStatusLabel.Text = stateStr;
        }

        /// <summary>
        /// Event-argument overload; Param1 is the set value.
        /// </summary>
        public void SetAutoDetBaud(IntTypeEventArgs e)
        {
            SetAutoDetBaud(e.Param1);
        }

        /// <summary>
        /// Asks the host manager to query EPO status, only while it is open.
        /// </summary>
        public void QueryEPOStatus()
        {
            if (mtkHostMgrWnd != null && !mtkHostMgrWnd.IsDisposed) {
                mtkHostMgrWnd.QueryEPOStatus();
            }
        }

        /// <summary>
        /// Starts the auto-baud worker only when the port is open and no worker exists yet. A click
        /// while m_AutoBaudBW is still non-null does nothing until KillAutoBaudThread sets it back
        /// to null.
        /// </summary>
        private void setToNMEAModeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SerialIO sIO;
            sIO = dataSrc.serialIO;
            if (sIO == null || sIO.IsSerialPortOpen() == false) {
                System.Windows.Forms.MessageBox.Show("COM port is not open.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else {
                if (m_AutoBaudBW == null) {
                    m_AutoBaudBW = new System.ComponentModel.BackgroundWorker();
                    // Progress reporting and cancellation are enabled, so the worker can report
                    // progress and KillAutoBaudThread can request a stop with CancelAsync.
                    m_AutoBaudBW.WorkerReportsProgress = true;
                    m_AutoBaudBW.WorkerSupportsCancellation = true;
                    m_AutoBaudBW.DoWork += AutoBaudBW_DoWork;
                    m_AutoBaudBW.ProgressChanged += AutoBaudBW_ProgressChanged;
                    m_AutoBaudBW.RunWorkerCompleted += AutoBaudBW_RunWorkerCompleted;
                    m_AutoBaudBW.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// XOR of len bytes starting at data. The result is 0 for a null pointer or a zero length.
        /// For example bytes 0x01, 0x02, 0x04 give 0x07. The caller must make sure len bytes are
        /// readable.
        /// </summary>
        unsafe byte ComputeChkSum(byte *data, uint len)
        {
            uint i;
            byte cSum;
            cSum = 0;
            if (data != null && len > 0) {
                for (i = 0; i < len; i++) {
                    cSum = ((byte)(data[i] ^ cSum));
                }
            }
            return cSum;
        }

        /// <summary>
        /// Delegates to the delay helper; when m_DelayWork is null the call returns at once with no
        /// delay.
        /// </summary>
        void MyDelayInMs(uint delayMs)
        {
            if (m_DelayWork != null) {
                m_DelayWork.DelayInMs(delayMs);
            }
        }

        /// <summary>
        /// CancelAsync only requests a stop and the worker's DoWork has to notice it.
        /// Module1.Sleep(30) is called before the worker is disposed. The field is then set to null
        /// so that the next NMEA-mode click creates a new worker.
        /// </summary>
        void KillAutoBaudThread()
        {
            if (m_AutoBaudBW != null) {
                m_AutoBaudBW.CancelAsync();
                Module1.Sleep(30);
                if (m_AutoBaudBW != null) {
                    m_AutoBaudBW.Dispose();
                }
                m_AutoBaudBW = null;
            }
        }

        /// <summary>
        /// Opens the map window as a single instance and records it as open in the status array.
        /// Closing is wired through an explicit MapWndClosingEvHandler delegate to CloseForm.
        /// </summary>
        void LaunchMapWnd()
        {
            try
            {
                
                if (mapWnd == null)
                {
                    mapWnd = new MapWnd();
                    mapWnd.MdiParent = this;
                    mapWnd.MapWndClosingEvent += new MapWnd.MapWndClosingEvHandler(CloseForm);
                    mapWnd.Show();
                    WindowOpenStatus[(int)WND_OPEN_STS_ID.Map_Window] = (byte)'1';
                }
                else
                {
                    if (mapWnd.WindowState == System.Windows.Forms.FormWindowState.Minimized) {
                        mapWnd.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                    mapWnd.Activate();
                }
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("LunchMapWnd error:\n" + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Param1 equal to 1 disables automatic baud changes; any other value enables them.
        /// </summary>
        public void DisAutoChangeBaud(IntTypeEventArgs e)
        {
            bool bDis = (e.Param1 == 1);
            m_AutoChangeBaudDis = bDis;
        }

        /// <summary>
        /// Both selectors open the same product window. They differ only in the caller ID, COMCONN
        /// or SESSSEL, which is passed as an int.
        /// </summary>
        void ConnSelectProduct(object sender)
        {
            LaunchProductSelWnd((int)PROD_SELECTOR_ID.COMCONN);
        }
        void SessSelectProduct(object sender)
        {
            LaunchProductSelWnd((int)PROD_SELECTOR_ID.SESSSEL);
        }
        /// <summary>
        /// Param1 equal to 1 sets the flag that ParsePropNMEAMessage checks before starting EPO
        /// aiding.
        /// </summary>
        public void SetDisMtkEASY(IntTypeEventArgs e)
        {
            bool bDis = (e.Param1 == 1);
            m_DisMtkEASY = bDis;
        }

        /// <summary>
        /// Sends the fixed command string through BuildCmdAndSend, then echoes and logs it exactly
        /// as BuildSendLogCommand does. Unlike that method, it does not call
        /// RestartModuleClearViewPlots.
        /// </summary>
        void DisableMTKEasy()
        {
            StringTypeEventArgs sentStrArgs;
            string tempStr;
            string cmdStr;
            cmdStr = "$PMTK869,1,0";
            cmdStr = BuildCmdAndSend(cmdStr, false);
            if (cmdStr != null && this.nmeaMonitorWnd != null) {
                sentStrArgs = new StringTypeEventArgs(cmdStr, cmdStr.Length);
                tempStr = (string)(this.nmeaMonitorWnd.Invoke(this.nmeaMonitorWnd.PostRcTBoxTxRxEvent, new object[] { sentStrArgs }));
                dataSrc.LogCmdToFiles(tempStr);
            }
        }
    }
}
