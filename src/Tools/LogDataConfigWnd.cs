/*
 * Lets the user choose which streams to log (all serial data, NMEA messages), pick a file for
 * each, and set logger mode and PC timestamping, then passes the choices to the owner through
 * public delegate fields. Load reads the default folder, timestamp flag and logger mode from the
 * settings XML. Checking a stream box asks theData for a path, rejects a path equal to the other
 * box's, and saves the chosen folder as DefaultUserPath. Start saves logger mode and the timestamp
 * flag, raises the open-file delegate for each checked stream with a non-blank path, and closes
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    public partial class LogDataConfigWnd : Form
    {
        /// <summary>The LogDataCfgWndClosingEventHandler is similar to the FormClosing event.
        /// </summary>
        public LogDataCfgWndClosingEventHandler LogDataCfgWndClosingEvent;
        /// <summary>
        /// Raised by btnStart_Click without a null check, so the owner must assign it before Start
        /// is pressed with the raw data box checked; the args carry the path text and its length.
        /// </summary>
        public OpenRawDataFileEventHandler OpenRawDataFileEvent;
        public OpenMsgFileEventHandler OpenMsgFileEvent;
        /// <summary>
        /// Raised by LoggerModeSet on every Start press with IntTypeEventArgs(1, 0) or (0, 0), so
        /// it must be assigned before Start is pressed.
        /// </summary>
        public SetLoggerModeEventHandler SetLoggerModeEvent;
        /// <summary>
        /// Receives LoggerMode and LogTimestamp on Start and supplies file paths when a stream box
        /// is checked.
        /// </summary>
        DataSrc theData;

        /// <summary>
        /// Folder last chosen for a log file; replaced from the settings file on Load and after
        /// each successful path pick, then written back as DefaultUserPath.
        /// </summary>
        string m_DefaultUserPath;
        bool m_LoggerMode = false;

        /// <summary>
        /// Both path boxes are overwritten in Load by the saved folder whenever the settings
        /// document opens.
        /// </summary>
        public LogDataConfigWnd(DataSrc data)
        {
            try
            {
                InitializeComponent();     

                theData = data;

                tbxRawDataFilePath.Text = "C:\\RawDataFile.txt";
                tbxMessgeFilePath.Text = "C:\\NewNMEAFile.txt";
                m_DefaultUserPath = "C:\\";
                m_LoggerMode = false;
            }
            catch
            {
                // Releases the partly built form before rethrowing, so controls created before the
                // failure are disposed.
                base.Dispose(true);
                throw;
            }
        }

        #region component designer : chbTimeStamp
        private System.Windows.Forms.CheckBox chbLogRawData;
        private System.Windows.Forms.CheckBox chbLogMsgs;
        private System.Windows.Forms.CheckBox chbTimeStamp;
        private System.Windows.Forms.TextBox tbxRawDataFilePath;
        private System.Windows.Forms.TextBox tbxMessgeFilePath;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        #endregion
#pragma warning disable 1591
        #region // Button Click Event Handler - btnStart_Click()  
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Logger mode is applied, announced and saved before any log file is opened.
            LoggerModeSet();

            string strChecked;
            // Stored as "1" or "0", the encoding Load parses back for AddTimeStamps.
            if (chbTimeStamp.Checked)
            {
                strChecked = "1";
            }
            else
            {
                strChecked = "0";
            }
            theData.LogTimestamp = chbTimeStamp.Checked;
            string strConfigPath = null;
            XmlDocument xmlSettingFile;
            strConfigPath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);

            xmlSettingFile = SettingConfig.GetXMLDocument(strConfigPath);
            if (xmlSettingFile != null)
            {
                // With no resolver, loading the settings file does not fetch external entities or
                // DTDs.
                xmlSettingFile.XmlResolver = null;
                xmlSettingFile.Load(strConfigPath);
                // The settings file is read fresh from disk, one key is replaced and the file
                // saved; the whole step is skipped when GetXMLDocument returns null.
                XMLConfig.WriteToConfigFile(xmlSettingFile, "AddTimeStamps", strChecked);
                xmlSettingFile.Save(strConfigPath);

                SettingConfig.CloseXMLDocument(xmlSettingFile);
            }

            if (chbLogRawData.Checked)
            {
                string strRawdataFilePath = tbxRawDataFilePath.Text;
                // A blank or whitespace-only path skips the event with no message.
                if (!string.IsNullOrWhiteSpace(strRawdataFilePath))
                {
                    // For example "C:\\a.txt" gives a length argument of 8.
                    StringTypeEventArgs strArg = new StringTypeEventArgs(strRawdataFilePath, strRawdataFilePath.Length);

                    OpenRawDataFileEvent.Invoke(this, strArg);
                }
            }

            if (chbLogMsgs.Checked)
            {
                string strMessageFilePath = tbxMessgeFilePath.Text;
                if (!string.IsNullOrWhiteSpace(strMessageFilePath))
                {
                    StringTypeEventArgs strArg = new StringTypeEventArgs(strMessageFilePath, strMessageFilePath.Length);

                    OpenMsgFileEvent.Invoke(this, strArg);
                }
            }

            // Closing raises FormClosing, which forwards to LogDataCfgWndClosingEvent.
            this.Close();
        }

        /// <summary>
        /// Gets a message-log path from theData, starting from strPath; returns null when theData
        /// is null or no path comes back. On success the folder part is remembered and persisted as
        /// DefaultUserPath.
        /// </summary>
        private string GetMsgFilePath(string strPath)
        {
            string outputPath = null;
            string strConfigPath =null;
            XmlDocument xmlSettingFile;
            if (theData != null)
            {
                outputPath = theData.GetLogFilePath(strPath);
                if (outputPath != null)
                {
                    m_DefaultUserPath = PriraLorFuncs.ExtractPathFromName(outputPath);
                    strConfigPath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);

                    xmlSettingFile = SettingConfig.GetXMLDocument(strConfigPath);
                    if (xmlSettingFile != null)
                    {
                        xmlSettingFile.XmlResolver = null;
                        xmlSettingFile.Load(strConfigPath);
                        XMLConfig.WriteToConfigFile(xmlSettingFile, "DefaultUserPath", m_DefaultUserPath);
                        xmlSettingFile.Save(strConfigPath);

                        SettingConfig.CloseXMLDocument(xmlSettingFile);
                    }
                }
            }
            return outputPath;
        }

        /// <summary>
        /// Raw data counterpart of GetMsgFilePath, using theData.GetRawFilePath and persisting the
        /// same DefaultUserPath key.
        /// </summary>
        private string GetRawDataFilePath(string strPath)
        {
            string outputPath = null;
            string strConfigPath = null;
            XmlDocument xmlSettingFile;
            if (theData != null)
            {
                outputPath = theData.GetRawFilePath(strPath);
                if (outputPath != null)
                {
                    m_DefaultUserPath = PriraLorFuncs.ExtractPathFromName(outputPath);
                    strConfigPath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);

                    xmlSettingFile = SettingConfig.GetXMLDocument(strConfigPath);
                    if (xmlSettingFile != null)
                    {
                        xmlSettingFile.XmlResolver = null;
                        xmlSettingFile.Load(strConfigPath);
                        XMLConfig.WriteToConfigFile(xmlSettingFile, "DefaultUserPath", m_DefaultUserPath);
                        xmlSettingFile.Save(strConfigPath);

                        SettingConfig.CloseXMLDocument(xmlSettingFile);
                    }
                }
            }
            return outputPath;
        }

        /// <summary>This function is used to write the logger mode setting to the settings file and notify listeners.
        /// </summary>
        private void LoggerModeSet()
        {
            string strChecked;
            XmlDocument xmlSettingFile;
            string strConfigPath;
            IntTypeEventArgs LogModeInitArgs;

            // One checkbox drives three values: the "1"/"0" settings string, theData.LoggerMode
            // and the first argument of the event args; the second argument is always 0.
            if (chbLoggerMode.Checked)
            {
                strChecked = "1";
                theData.LoggerMode = true;
                LogModeInitArgs = new IntTypeEventArgs(1, 0);
            }
            else
            {
                strChecked = "0";
                theData.LoggerMode = false;
                LogModeInitArgs = new IntTypeEventArgs(0, 0);
            }
            
            // Listeners hear the new mode before it is written to the settings file.
            SetLoggerModeEvent.Invoke(this, LogModeInitArgs);

            strConfigPath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            xmlSettingFile = SettingConfig.GetXMLDocument(strConfigPath);
            if (xmlSettingFile != null)
            {
                xmlSettingFile.XmlResolver = null;
                xmlSettingFile.Load(strConfigPath);
                XMLConfig.WriteToConfigFile(xmlSettingFile, "LoggerMode", strChecked);
                xmlSettingFile.Save(strConfigPath);

                SettingConfig.CloseXMLDocument(xmlSettingFile);
            }

            // Closes the form when no stream is selected; btnStart_Click still continues after
            // this returns.
            if (!chbLogRawData.Checked && !chbLogMsgs.Checked)
            {
                this.Close();
            }
        }
        #endregion

        #region Form Event Handler - LogDataConfigWnd_Load() & LogDataConfigWnd_FormClosing()
        /// <summary> This event handler is attached to the LOAD event of LogDataConfigWnd
        /// </summary>
        private void LogDataConfigWnd_Load(object sender, EventArgs e)
        {
            XmlDocument xmlSettingFile;
            string strChecked;
            string strLoggerMode;
            bool bChecked, bLoggerMode;
            // Each key is read with a fallback value: "C:\\" for the folder and "0" for both
            // flags.
            string strConfigPath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);

            xmlSettingFile = SettingConfig.GetXMLDocument(strConfigPath);
            if (xmlSettingFile != null)
            {
                xmlSettingFile.XmlResolver = null;
                xmlSettingFile.Load(strConfigPath);
                m_DefaultUserPath = XMLConfig.ReadFromConfigFile(xmlSettingFile, "DefaultUserPath", "C:\\");
                strChecked = XMLConfig.ReadFromConfigFile(xmlSettingFile, "AddTimeStamps", "0");
                strLoggerMode = XMLConfig.ReadFromConfigFile(xmlSettingFile, "LoggerMode", "0");

                SettingConfig.CloseXMLDocument(xmlSettingFile);

                // Convert.ToInt32 runs only when IsDigitOnly returns 1, because && stops early.
                // For example "1" gives true, "2" gives false, and text IsDigitOnly rejects gives
                // false.
                if (PriraLorFuncs.IsDigitOnly(strChecked) == 1 && Convert.ToInt32(strChecked) == 1)
                {
                    bChecked = true;
                }
                else
                {
                    bChecked = false;
                }

                chbTimeStamp.Checked = bChecked;
                // Stays disabled until the NMEA box is checked, since both CheckedChanged handlers
                // set Enabled from chbLogMsgs.Checked.
                chbTimeStamp.Enabled = false;

                if (PriraLorFuncs.IsDigitOnly(strLoggerMode) == 1 && Convert.ToInt32(strLoggerMode) == 1)
                {
                    bLoggerMode = true;
                }
                else
                {
                    bLoggerMode = false;
                }

                m_LoggerMode = bLoggerMode;
                chbLoggerMode.Checked = bLoggerMode;

                // Both boxes start at the saved folder, which the path pickers receive as their
                // starting value.
                tbxMessgeFilePath.Text = m_DefaultUserPath;
                tbxRawDataFilePath.Text = m_DefaultUserPath;
            }

            // Runs even when the settings file cannot be opened; Start is enabled only once a
            // stream box is checked.
            btnStart.Enabled = false;
        }

        /// <summary> This function forwards the form closing event to listeners.
        /// </summary>
        private void LogDataConfigWnd_FormClosing(
            object sender,
            FormClosingEventArgs e)
        {
            // Passes the original FormClosingEventArgs, so a listener that sets Cancel keeps the
            // form open. It is invoked without a null check, so it must be assigned before the
            // form closes.
            LogDataCfgWndClosingEvent.Invoke(this, e); // Event is fired 
        }
        #endregion

        #region Component Designer Event Handler - btnCancel_Click(), chbLogRawData_CheckedChanged() & chbLogMsgs_CheckedChanged()
        // This event is attached to the Click event of btnCancel.
        private void btnCancel_Click(
            object sender,
            EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Setting Checked back to false inside this handler raises CheckedChanged again, and that
        /// nested call updates the Start button before the outer call returns.
        /// </summary>
        private void chbLogRawData_CheckedChanged(object sender, EventArgs e)
        {
            if (chbLogRawData.Checked)
            {
                string textPath = tbxRawDataFilePath.Text;
                string rawFilePath = GetRawDataFilePath(textPath);
                if (rawFilePath != null)
                {
                    // Exact, case-sensitive string comparison, so "C:\\Log.txt" and "c:\\log.txt"
                    // count as different files.
                    if (tbxMessgeFilePath.Text.Equals(rawFilePath))
                    {
                        chbLogRawData.Checked = false;

                        MessageBox.Show("The file pathname cann't be the same as the message file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        tbxRawDataFilePath.Text = rawFilePath;
                    }
                }
                else
                {
                    // No path returned, so the box is unchecked and its text stays as it was.
                    chbLogRawData.Checked = false;
                }
            }

            // Start is enabled and highlighted with ActiveCaption when at least one stream box is
            // checked, otherwise disabled with the normal Control color.
            if (!chbLogMsgs.Checked && !chbLogRawData.Checked)
            {
                btnStart.Enabled = false;
                btnStart.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                btnStart.Enabled = true;
                btnStart.BackColor = System.Drawing.SystemColors.ActiveCaption;
            }

            // Timestamping applies only to the message log, so it is usable only while that box is
            // checked.
            chbTimeStamp.Enabled = chbLogMsgs.Checked;
        }

        /// <summary>
        /// Mirror of chbLogRawData_CheckedChanged for the NMEA message file, rejecting a path equal
        /// to the raw data path.
        /// </summary>
        private void chbLogMsgs_CheckedChanged(object sender, EventArgs e)
        {
            string strMsgFilePath;
            if (chbLogMsgs.Checked)
            {
                string textPath = tbxMessgeFilePath.Text;
                strMsgFilePath = GetMsgFilePath(textPath);
                if (strMsgFilePath != null)
                {
                    if (tbxRawDataFilePath.Text.Equals(strMsgFilePath))
                    {
                        chbLogMsgs.Checked = false;
                        MessageBox.Show("The file pathname cann't be the same as the comport data file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        tbxMessgeFilePath.Text = strMsgFilePath;
                    }
                }
                else
                {
                    chbLogMsgs.Checked = false;
                }
            }

            if (!chbLogMsgs.Checked && !chbLogRawData.Checked )
            {
                btnStart.Enabled = false;
                btnStart.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {
                btnStart.Enabled = true;
                btnStart.BackColor = System.Drawing.SystemColors.ActiveCaption;
            }
            chbTimeStamp.Enabled = chbLogMsgs.Checked;
        }
        #endregion
#pragma warning restore 1591
        /// <summary>
        /// Signatures for the four public delegate fields the owner assigns to receive closing,
        /// file-open and logger-mode notices.
        /// </summary>
        public delegate void LogDataCfgWndClosingEventHandler(object sender, FormClosingEventArgs e);
        public delegate void OpenRawDataFileEventHandler(object sender, StringTypeEventArgs e);
        public delegate void OpenMsgFileEventHandler(object sender, StringTypeEventArgs e);
        public delegate void SetLoggerModeEventHandler(object sender, IntTypeEventArgs e);
    }
}
