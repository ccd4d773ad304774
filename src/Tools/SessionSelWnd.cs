/*
 * Lets the user choose one of up to 21 numbered sessions, shows the description, comm port, baud
 * rate and module stored in that session's settings file, and starts it. Run opens the serial port
 * through DataSrc and only if that succeeds raises SessionSelRunEvent with the chosen values and a
 * flag that is 1 for a new or edited session, then closes. The values loaded for the session are
 * kept so Run can tell edits from an unchanged setup. The module is chosen elsewhere: the button
 * raises SelProductEvent and the owner hands the choice back through SetNewProductSel.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    /// <summary>Setup > Sessions: pick or create a numbered session (description, comm port, baud, module)
    /// and run it: the port is opened here, MainForm saves the session on SessionSelRunEvent.</summary>
    public partial class SessionSelWnd : Form
    {
        #region Associated Events
        public delegate void SessionSelClosingEvHandler(object sender, FormClosingEventArgs e);
        public event SessionSelClosingEvHandler SessionSelClosingEvent;
        protected void raise_SessionSelClosingEvent(object sender, FormClosingEventArgs e)
        {
            if (SessionSelClosingEvent != null)
                SessionSelClosingEvent(sender, e);
        }

        public delegate void SessionSelRunEvHandler(object sender, SessionSelRunEventArgs e);
        public event SessionSelRunEvHandler SessionSelRunEvent;
        protected void raise_SessionSelRunEvent(object sender, SessionSelRunEventArgs e)
        {
            if (SessionSelRunEvent != null)
                SessionSelRunEvent(sender, e);
        }

        public delegate void SelProductEvHandler(object sender);
        public event SelProductEvHandler SelProductEvent;
        protected void raise_SelProductEvent(object sender)
        {
            if (SelProductEvent != null)
                SelProductEvent(sender);
        }
        #endregion

        const int MAX_SESSIONS = 21;    // SessionControl.PopulateSessList reads Session_0..Session_20

        DataSrc theData;
        SessionControl m_SessControl;
        /// <summary>
        /// Session shown when the window opens; Load adds it to the list even if no saved session
        /// has that ID.
        /// </summary>
        int m_SessionID;
        bool m_NewSession;
        /// <summary>
        /// Values shown by the last LoadSessionInfo; btnRun_Click compares the controls against
        /// them to build selOpt.
        /// </summary>
        string m_LoadedDesc, m_LoadedPort, m_LoadedBaud, m_LoadedModule;

        public SessionSelWnd(DataSrc data, SessionControl sessCtrl, int sessID)
        {
            bool constructed = false;
            try
            {
                InitializeComponent();
                theData = data;
                m_SessControl = sessCtrl;
                m_SessionID = sessID;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void SessionSelWnd_Load(object sender, EventArgs e)
        {
            // Lists the system's port names, keeping only those that pass
            // PriraLorFuncs.IsPortOpen.
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                if (PriraLorFuncs.IsPortOpen(port) == true)
                    cbCOMPort.Items.Add(port);
            }
            if (m_SessControl != null && m_SessControl.m_SessInfoList != null)
            {
                foreach (SessionInfo si in m_SessControl.m_SessInfoList)
                {
                    // The Contains check keeps each session ID in the combo box once.
                    if (!cbSession.Items.Contains(si.sessIDNum))
                        cbSession.Items.Add(si.sessIDNum);
                }
            }
            // Adding m_SessionID before selecting it lets the assignment succeed; the selection
            // fires SelectedIndexChanged, which loads that session's settings.
            if (!cbSession.Items.Contains(m_SessionID))
                cbSession.Items.Add(m_SessionID);
            cbSession.SelectedItem = m_SessionID;
        }

        private void cbSession_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_NewSession = false;
            // Items are boxed ints, so the unboxing cast matches how they were added.
            LoadSessionInfo((int)cbSession.SelectedItem);
        }

        void LoadSessionInfo(int sessID)
        {
            // the host settings file of that session
            string cfgFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            // The substring from the last '\' keeps the backslash and the file name, which are
            // appended to the session's directory, so each session reads its own copy of the host
            // settings file.
            cfgFile = SettingConfig.GetSessionDirNameWithPath(SettingConfig.GetSessionName(sessID)) + cfgFile.Substring(cfgFile.LastIndexOf('\\'));
            // Defaults shown when the session has no settings file, such as a new one; each key
            // read also falls back to them.
            m_LoadedDesc = "Add description ...";
            m_LoadedPort = "";
            m_LoadedBaud = "4800";
            m_LoadedModule = "NON-SPECIFIC";
            XmlDocument xd = SettingConfig.GetXMLDocument(cfgFile);
            if (xd != null)
            {
                xd.Load(cfgFile);
                m_LoadedDesc = XMLConfig.ReadFromConfigFile(xd, "Description", m_LoadedDesc);
                m_LoadedPort = XMLConfig.ReadFromConfigFile(xd, "Comm Port", m_LoadedPort);
                m_LoadedBaud = XMLConfig.ReadFromConfigFile(xd, "Baud", m_LoadedBaud);
                m_LoadedModule = XMLConfig.ReadFromConfigFile(xd, "JalvemexModule", m_LoadedModule);
                SettingConfig.CloseXMLDocument(xd);
            }
            tbxDescription.Text = m_LoadedDesc;
            int index = cbCOMPort.FindStringExact(m_LoadedPort);
            // A stored port that is not listed falls back to the first listed port; with no ports
            // listed SelectedIndex becomes -1, and Run then refuses to start.
            cbCOMPort.SelectedIndex = (index < 0 && cbCOMPort.Items.Count > 0) ? 0 : index;
            index = cbBaudRate.FindStringExact(m_LoadedBaud);
            // An unknown baud falls back to the first item in the list.
            cbBaudRate.SelectedIndex = (index < 0) ? 0 : index;
            tbModuleType.Text = m_LoadedModule;
        }

        private void btnNewSession_Click(object sender, EventArgs e)
        {
            int id = 0;
            // Finds the lowest free ID: with 0, 1 and 3 listed, id stops at 2; with 0 to 20 all
            // taken it reaches MAX_SESSIONS.
            while (id < MAX_SESSIONS && cbSession.Items.Contains(id))
                id++;
            if (id == MAX_SESSIONS)
            {
                MessageBox.Show("All " + MAX_SESSIONS + " sessions are in use.", "Sessions", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            cbSession.Items.Add(id);
            cbSession.SelectedItem = id;
            // Set after SelectedItem, because the SelectedIndexChanged handler fired by that
            // assignment clears the flag and loads the new ID's settings, normally the defaults.
            m_NewSession = true;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbCOMPort.SelectedItem == null || cbBaudRate.SelectedItem == null)
                {
                    MessageBox.Show("Make selection for Communicaton Port / Baud Rate!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string desc = tbxDescription.Text;
                string port = cbCOMPort.SelectedItem.ToString();
                string baud = cbBaudRate.SelectedItem.ToString();
                string module = tbModuleType.Text;
                // 1: create the session, or overwrite it when its setup was changed
                int selOpt = (m_NewSession || desc != m_LoadedDesc || port != m_LoadedPort || baud != m_LoadedBaud || module != m_LoadedModule) ? 1 : 0;
                // The event is raised only after the port opened, so a failed open or a null
                // DataSrc leaves the window up for another choice.
                if (theData != null && theData.OpenCommPort(port, baud, module, Parity.None, 8, StopBits.One))
                {
                    // The selected combo item is the session ID itself, not an index.
                    raise_SessionSelRunEvent(this, new SessionSelRunEventArgs((int)cbSession.SelectedItem, desc, port, baud, module, selOpt));
                    this.Close();
                }
                else
                {
                    MessageBox.Show("The serial is not ready!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("btnRun_Click Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        private void btnChangeProd_Click(object sender, EventArgs e)
        {
            raise_SelProductEvent(this);
        }

        public void SetNewProductSel(string str)
        {
            // An empty choice leaves the current module text unchanged.
            if (str != "")
                tbModuleType.Text = str;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SessionSelWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_SessionSelClosingEvent(this, e);
        }
    }
}
