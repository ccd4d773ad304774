/*
 * Two check boxes are bound to the DisAutoChangeBaud and DisMtkEASY keys of the settings file,
 * stored as "1" or "0". Load sets them from the file; each change is written back at once and then
 * passed to the owner's delegate as 1 or 0 in an IntTypeEventArgs.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    /// <summary>Special Settings: disable the automatic PC baud change that follows a baud command, and
    /// disable MTK EASY ($PMTK869,1,0) when an MTK receiver boots. Kept in the settings file.</summary>
    public partial class SettingsWnd : Form
    {
        public event SettingsWndClosingEventHandler SettingsWndClosingEvent;
        /// <summary>
        /// Plain delegate fields rather than events, so the owner assigns the handler directly;
        /// while a field is null, changes are only saved.
        /// </summary>
        public DisAutoChangeBaudDel DisAutoChangeBaudEvent;
        public SetDisMtkEASYDel SetDisMtkEASYEvent;

        public SettingsWnd()
        {
            bool constructed = false;
            try
            {
                InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Setting Checked here fires the CheckedChanged handlers whenever it changes the box's
        /// state, so loading a "1" also rewrites that key and notifies the owner; with no settings
        /// document the boxes keep their designer state.
        /// </summary>
        private void SettingsWnd_Load(object sender, EventArgs e)
        {
            string cfgFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            XmlDocument xd = SettingConfig.GetXMLDocument(cfgFile);
            if (xd != null)
            {
                xd.Load(cfgFile);
                chbDisAutoBaud.Checked = (XMLConfig.ReadFromConfigFile(xd, "DisAutoChangeBaud", "0") == "1");
                chbDisMtkEASY.Checked = (XMLConfig.ReadFromConfigFile(xd, "DisMtkEASY", "0") == "1");
                SettingConfig.CloseXMLDocument(xd);
            }
        }

        /// <summary>
        /// Loads the file fresh on every save, so the saved document is what is on disk plus this
        /// one key.
        /// </summary>
        void SaveSetting(string key, bool set)
        {
            string cfgFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            XmlDocument xd = SettingConfig.GetXMLDocument(cfgFile);
            if (xd != null)
            {
                xd.Load(cfgFile);
                XMLConfig.WriteToConfigFile(xd, key, set ? "1" : "0");
                xd.Save(cfgFile);
                SettingConfig.CloseXMLDocument(xd);
            }
        }

        private void chbDisAutoBaud_CheckedChanged(object sender, EventArgs e)
        {
            SaveSetting("DisAutoChangeBaud", chbDisAutoBaud.Checked);
            if (DisAutoChangeBaudEvent != null)
                DisAutoChangeBaudEvent.Invoke(new IntTypeEventArgs(chbDisAutoBaud.Checked ? 1 : 0, 0));
        }

        private void chbDisMtkEASY_CheckedChanged(object sender, EventArgs e)
        {
            SaveSetting("DisMtkEASY", chbDisMtkEASY.Checked);
            if (SetDisMtkEASYEvent != null)
                SetDisMtkEASYEvent.Invoke(new IntTypeEventArgs(chbDisMtkEASY.Checked ? 1 : 0, 0));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SettingsWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (SettingsWndClosingEvent != null)
                SettingsWndClosingEvent(this, e);
        }

        public delegate void SettingsWndClosingEventHandler(object sender, FormClosingEventArgs e);
        public delegate void DisAutoChangeBaudDel(IntTypeEventArgs e);
        public delegate void SetDisMtkEASYDel(IntTypeEventArgs e);
    }
}
