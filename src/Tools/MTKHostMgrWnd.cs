/*
 * Runs a window that keeps an EPO file path and a reference latitude, longitude and altitude in
 * the MTK XML config, and turns button clicks into command events for a subscriber to carry out;
 * the window itself writes nothing to the port. Aiding commands go out through FileDLCtrlCmdEvent
 * as SysAidCmdArgs, and EPO query and clear go out through MTKHostMgrCmdEvent as IntTypeEventArgs.
 * Results come back through calls from outside: MTKHostDisUpdate parses $PMTK707 replies into
 * m_EpoInfo and the status labels, MessagePanelUpdate appends to the log box, EpoProgBrUpdateStep
 * advances the progress bar and SetFileDLProtocol relabels the protocol. Only HostEPOAiding and
 * MTKHostDisUpdate re-post themselves to the UI thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    /// <summary>EPO Host Manager: MTK EPO (assisted GPS) host aiding. Sends time, position and EPO aiding
    /// through FileDLCtrl (MTKEpoDLL), queries and clears the receiver's EPO ($PMTK607 / $PMTK127) and shows
    /// the $PMTK707 EPO status, the transfer progress and the messages.</summary>
    public partial class MTKHostMgrWnd : Form
    {
        #region Associated Events
        public delegate void MTKHostMgrClosingEvHandler(object sender, FormClosingEventArgs e);
        public event MTKHostMgrClosingEvHandler MTKHostMgrClosingEvent;
        /// <summary>
        /// Each raise_ method checks for subscribers first; with none, the command is dropped
        /// silently, so a click does nothing unless an owner has attached a handler.
        /// </summary>
        protected void raise_MTKHostMgrClosingEvent(object sender, FormClosingEventArgs e)
        {
            if (MTKHostMgrClosingEvent != null)
                MTKHostMgrClosingEvent(sender, e);
        }

        public delegate void MTKHostMgrCmdEvHandler(object sender, IntTypeEventArgs e);
        public event MTKHostMgrCmdEvHandler MTKHostMgrCmdEvent;
        protected void raise_MTKHostMgrCmdEvent(object sender, IntTypeEventArgs e)
        {
            if (MTKHostMgrCmdEvent != null)
                MTKHostMgrCmdEvent(sender, e);
        }

        public event FileDLCtrl.FileDLCtrlCmdEvHandler FileDLCtrlCmdEvent;
        protected void raise_FileDLCtrlCmdEvent(object sender, SysAidCmdArgs e)
        {
            if (FileDLCtrlCmdEvent != null)
                FileDLCtrlCmdEvent(sender, e);
        }
        #endregion

        /// <summary>
        /// EPO data is counted in 72-byte records packed three to a packet; here these values only
        /// size the progress bar in HostEPOAiding.
        /// </summary>
        const int EPO_RECORD_SIZE = 72;
        const int EPO_RECS_PER_PACKET = 3;

        /// <summary>
        /// Set up with the window name and the settings path from RegiControl; nothing else in this
        /// class reads it.
        /// </summary>
        private WindowPlacement m_RestoreWindow;
        DataSrc theData;
        /// <summary>
        /// Last parsed $PMTK707 reply; ClearEpoStatusDisplay replaces it with a fresh empty
        /// instance, so it holds reply values only until the next clear.
        /// </summary>
        DATA_EPO_INFO m_EpoInfo;

        public MTKHostMgrWnd(DataSrc data)
        {
            // If InitializeComponent or any later step throws, the finally block disposes the
            // half-built form before the exception propagates; constructed is set only after the
            // last assignment.
            bool constructed = false;
            try
            {
                InitializeComponent();
                m_RestoreWindow = new WindowPlacement();
                m_RestoreWindow.ParentName = "MTKHostMgr";
                m_RestoreWindow.Parent = this;
                m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();
                theData = data;
                m_EpoInfo = new DATA_EPO_INFO();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void MTKHostMgrWnd_Load(object sender, EventArgs e)
        {
            // Defaults are an empty path and 0.0 for each coordinate; if GetXMLDocument returns
            // null, the boxes keep their designer values. Each load also resets the protocol label
            // to PMTK and clears the EPO status.
            string cfgFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.MTKCONFIG_File);
            XmlDocument xd = SettingConfig.GetXMLDocument(cfgFile);
            if (xd != null)
            {
                xd.Load(cfgFile);
                tbxEpoFile.Text = XMLConfig.ReadFromConfigFile(xd, "EPO File", "");
                tbxRefLat.Text = XMLConfig.ReadFromConfigFile(xd, "RefLat", "0.0");
                tbxRefLon.Text = XMLConfig.ReadFromConfigFile(xd, "RefLon", "0.0");
                tbxRefAlt.Text = XMLConfig.ReadFromConfigFile(xd, "RefAlt", "0.0");
                SettingConfig.CloseXMLDocument(xd);
            }
            SetFileDLProtocol((int)COMPORT_PROTOCOL.PROTOCOL_ASCII);
            ClearEpoStatusDisplay();
        }

        /// <summary>
        /// Writes the four text box values back verbatim, without checking the coordinates; it runs
        /// before position and EPO aiding, so the next Load shows what was last sent.
        /// </summary>
        void SaveMTKHostConfig()
        {
            string cfgFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.MTKCONFIG_File);
            XmlDocument xd = SettingConfig.GetXMLDocument(cfgFile);
            if (xd != null)
            {
                xd.Load(cfgFile);
                XMLConfig.WriteToConfigFile(xd, "EPO File", tbxEpoFile.Text);
                XMLConfig.WriteToConfigFile(xd, "RefLat", tbxRefLat.Text);
                XMLConfig.WriteToConfigFile(xd, "RefLon", tbxRefLon.Text);
                XMLConfig.WriteToConfigFile(xd, "RefAlt", tbxRefAlt.Text);
                xd.Save(cfgFile);
                SettingConfig.CloseXMLDocument(xd);
            }
        }

        private void btnEpoBrowse_Click(object sender, EventArgs e)
        {
            // A null path leaves both the text box and the config unchanged.
            string path = theData.GetMTKEpoFilePath();
            if (path != null)
            {
                tbxEpoFile.Text = path;
                SaveMTKHostConfig();
            }
        }

        // the library's output goes to the port (MainForm.DllOutputAscii exits the program when it cannot write)
        bool IsPortReady()
        {
            if (theData != null && theData.IsSerialPortOpen())
                return true;
            MessageBox.Show("COM port is not open.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        private void btnTimeAiding_Click(object sender, EventArgs e)
        {
            if (IsPortReady())
                raise_FileDLCtrlCmdEvent(this, new SysAidCmdArgs((int)SYSTEM_AIDING_CMD_TYPE.CMD_HOST_SEND_TIMEAIDING));
        }

        private void btnPosAiding_Click(object sender, EventArgs e)
        {
            // The config is saved even when the port check that follows fails.
            SaveMTKHostConfig();
            if (IsPortReady())
                raise_FileDLCtrlCmdEvent(this, new SysAidCmdArgs((int)SYSTEM_AIDING_CMD_TYPE.CMD_HOST_SEND_POSAIDING, GetRefPosStr()));
        }

        private void btnHostEPOAiding_Click(object sender, EventArgs e)
        {
            HostEPOAiding();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Raised without the port check, so it goes out even when the port is closed.
            raise_FileDLCtrlCmdEvent(this, new SysAidCmdArgs((int)SYSTEM_AIDING_CMD_TYPE.CMD_UPDATE_EPO_STOP));
        }

        private void btnQueryEpo_Click(object sender, EventArgs e)
        {
            QueryEPOStatus();
        }

        private void btnClearEpo_Click(object sender, EventArgs e)
        {
            // The labels are cleared locally without waiting for a receiver reply; query again to
            // see the receiver's actual state.
            raise_MTKHostMgrCmdEvent(this, new IntTypeEventArgs((int)MTK_EPO_CMD_TYPE.CMD_CLEAR_EPO, 0));
            ClearEpoStatusDisplay();
        }

        string GetRefPosStr()
        {
            // The texts are only trimmed, not parsed: " 52.1 ", "4.3" and "10" give "52.1,4.3,10",
            // and an empty box leaves an empty field.
            return tbxRefLat.Text.Trim() + "," + tbxRefLon.Text.Trim() + "," + tbxRefAlt.Text.Trim();
        }

        /// <summary>Time, position and EPO aiding; also run on the receiver's boot message $PMTK010,001.</summary>
        public void HostEPOAiding()
        {
            // BeginInvoke makes a call from another thread return at once, and the aiding runs
            // later on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(HostEPOAiding));
                return;
            }
            try
            {
                string epoFile = tbxEpoFile.Text;
                SaveMTKHostConfig();
                if (!IsPortReady())
                    return;
                pbEpoProgress.Value = 0;
                // Only an existing file switches the label to binary and sizes the bar; with a
                // missing file the three commands are still raised with the unchecked path, and
                // the bar keeps its previous Maximum.
                if (File.Exists(epoFile))
                {
                    // EPO packets, the closing packet and the switch back to PMTK
                    long packets = (new FileInfo(epoFile).Length / EPO_RECORD_SIZE + EPO_RECS_PER_PACKET - 1) / EPO_RECS_PER_PACKET;
                    // Example: a 2,160-byte file is 30 records, and (30 + 2) / 3 gives 10 packets,
                    // so Maximum is 12; the second division rounds up to whole packets, while the
                    // first drops a trailing partial record.
                    pbEpoProgress.Maximum = (int)packets + 2;
                    SetFileDLProtocol((int)COMPORT_PROTOCOL.PROTOCOL_BINARY);
                }
                // MTK names GPS+GLONASS EPO files *.DAT, GPS-only ones *.EPO
                int satTypes = epoFile.EndsWith(".DAT", StringComparison.OrdinalIgnoreCase) ? 2 : 1;
                // Order is time, then position, then the EPO file; satTypes is 2 for a name ending
                // in .DAT in any letter case and 1 otherwise.
                raise_FileDLCtrlCmdEvent(this, new SysAidCmdArgs((int)SYSTEM_AIDING_CMD_TYPE.CMD_HOST_SEND_TIMEAIDING));
                raise_FileDLCtrlCmdEvent(this, new SysAidCmdArgs((int)SYSTEM_AIDING_CMD_TYPE.CMD_HOST_SEND_POSAIDING, GetRefPosStr()));
                raise_FileDLCtrlCmdEvent(this, new SysAidCmdArgs((int)SYSTEM_AIDING_CMD_TYPE.CMD_HOST_SEND_EPO, epoFile, satTypes, 0));
            }
            catch (Exception ex)
            {
                MessageBox.Show("HostEPOAiding Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        public void QueryEPOStatus()
        {
            raise_MTKHostMgrCmdEvent(this, new IntTypeEventArgs((int)MTK_EPO_CMD_TYPE.HOST_QUERY_EPO, 0));
        }

        public void MessagePanelUpdate(string str)
        {
            // Trailing CR and LF are stripped and exactly one CRLF is added, so input with or
            // without line ends gives one line each. Unlike MTKHostDisUpdate, this does not
            // marshal to the UI thread itself.
            tbxMessages.AppendText(str.TrimEnd('\r', '\n') + "\r\n");
        }

        /// <summary>Binary EPO acknowledge: result 1 = accepted, 0 = failed.</summary>
        public void MessagePanelUpdate(int epoSeq, int result)
        {
            // Any result other than 1 is reported as failed.
            MessagePanelUpdate("EPO packet " + epoSeq + ((result == 1) ? " accepted" : " failed"));
        }

        /// <summary>A $PMTK message from the receiver; $PMTK707 is the reply to the EPO query.</summary>
        public void MTKHostDisUpdate(string pmtk)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(MTKHostDisUpdate), pmtk);
                return;
            }
            try
            {
                MessagePanelUpdate("[" + PriraLorFuncs.GetPCTimestamp() + "] " + pmtk);
                // The checksum after '*' is cut off before splitting, so it never lands in the
                // last field; a reply with fewer than ten fields is logged but not parsed.
                string[] fields = pmtk.Split('*')[0].Split(',');
                if (fields[0] == "$PMTK707" && fields.Length >= 10)
                {
                    // Clearing first means a parse failure leaves dashes rather than stale values;
                    // a non-numeric field makes Convert.ToInt32 throw before any label is set, and
                    // the catch reports it in a message box.
                    ClearEpoStatusDisplay();
                    // $PMTK707,Set,FWN,FTOW,LWN,LTOW,FCWN,FCTOW,LCWN,LCTOW
                    m_EpoInfo.Numb_Epoch = Convert.ToInt32(fields[1]);
                    m_EpoInfo.EpochWeek_First = Convert.ToInt32(fields[2]);
                    m_EpoInfo.EpochTOW_First = Convert.ToInt32(fields[3]);
                    m_EpoInfo.EpochWeek_Final = Convert.ToInt32(fields[4]);
                    m_EpoInfo.EpochTOW_Final = Convert.ToInt32(fields[5]);
                    m_EpoInfo.EpochWeek_CurrMin = Convert.ToInt32(fields[6]);
                    m_EpoInfo.EpochTOW_CurrMin = Convert.ToInt32(fields[7]);
                    m_EpoInfo.EpochWeek_CurrMax = Convert.ToInt32(fields[8]);
                    m_EpoInfo.EpochTOW_CurrMax = Convert.ToInt32(fields[9]);
                    lbEpoSets.Text = "EPO sets: " + m_EpoInfo.Numb_Epoch;
                    // With zero sets only the count is shown, and the time labels keep their
                    // dashes.
                    if (m_EpoInfo.Numb_Epoch > 0)
                    {
                        lbEpoStart.Text = "Start: " + GpsTimeStr(m_EpoInfo.EpochWeek_First, m_EpoInfo.EpochTOW_First);
                        lbEpoEnd.Text = "End: " + GpsTimeStr(m_EpoInfo.EpochWeek_Final, m_EpoInfo.EpochTOW_Final);
                        lbEpoValid.Text = "Valid: " + GpsTimeStr(m_EpoInfo.EpochWeek_CurrMin, m_EpoInfo.EpochTOW_CurrMin) +
                                          " - " + GpsTimeStr(m_EpoInfo.EpochWeek_CurrMax, m_EpoInfo.EpochTOW_CurrMax);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("MTKHostDisUpdate Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        static string GpsTimeStr(int week, int tow)
        {
            // Week and TOW count from the GPS epoch 1980-01-06 with no leap-second correction; for
            // example, week 1 with TOW 3600 gives 1980-01-13 01:00 GPS.
            DateTime t = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc).AddDays(week * 7.0).AddSeconds(tow);
            return t.ToString("yyyy-MM-dd HH:mm") + " GPS";
        }

        public void EpoProgBrUpdateStep()
        {
            // Advances by the designer's Step of 1; PerformStep stops at Maximum, so extra
            // acknowledgements do not push the bar past full.
            pbEpoProgress.PerformStep();
        }

        public void ClearEpoStatusDisplay()
        {
            m_EpoInfo = new DATA_EPO_INFO();
            lbEpoSets.Text = "EPO sets: -";
            lbEpoStart.Text = "Start: -";
            lbEpoEnd.Text = "End: -";
            lbEpoValid.Text = "Valid: -";
        }

        /// <summary>The protocol the receiver talks: 1 = MTK binary (EPO transfer), 2 = PMTK.</summary>
        public void SetFileDLProtocol(int proto)
        {
            // Any value other than binary, including the ASCII value that Load passes, shows PMTK.
            lbProtocol.Text = (proto == (int)COMPORT_PROTOCOL.PROTOCOL_BINARY) ? "Protocol: MTK binary" : "Protocol: PMTK";
        }

        private void MTKHostMgrWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The same event args are passed on, so a subscriber can set Cancel to keep the window
            // open.
            raise_MTKHostMgrClosingEvent(this, e);
        }
    }
}
