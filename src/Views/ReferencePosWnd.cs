/*
 * Dialog for entering a reference latitude and longitude. The constructor shows the caller's
 * values or, when both are empty, the defaults from MainForm.LoadRefPosDefaults. OK stores the
 * default settings in the settings XML file, raises ReferencePosOKEvent with the entered text and
 * both check boxes, then closes. Cancel only closes, and either way closing is passed on through
 * ReferencePosClosingEvent.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    public partial class ReferencePosWnd : Form
    {
        public delegate void ReferencePosClosingEvHandler(object sender, FormClosingEventArgs e);
        public event ReferencePosClosingEvHandler ReferencePosClosingEvent;
        public delegate void ReferencePosOKEvHandler(object sender, ReferencePosEventArgs e);
        public event ReferencePosOKEvHandler ReferencePosOKEvent;

        protected void raise_ReferencePosClosingEvent(object sender, FormClosingEventArgs e)
        {
            ReferencePosClosingEvHandler handler = ReferencePosClosingEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        protected void raise_ReferencePosOKEvent(object sender, ReferencePosEventArgs e)
        {
            ReferencePosOKEvHandler handler = ReferencePosOKEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        WindowPlacement m_RestoreWindow;

        public ReferencePosWnd(MainForm f, string lat, string lon)
        {
            bool constructed = false;
            try
            {
                InitializeComponent();

                m_RestoreWindow = new WindowPlacement();
                m_RestoreWindow.ParentName = "ReferencePos";
                m_RestoreWindow.Parent = this;
                m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                bool asDef = false;
                // Defaults are loaded only when both strings are empty; if just one is given, the
                // other box stays empty and Set default stays unchecked.
                if (String.IsNullOrEmpty(lat) && String.IsNullOrEmpty(lon))
                {
                    f.LoadRefPosDefaults(out lat, out lon, out asDef);
                }
                tbRefLat.Text = lat;
                tbRefLon.Text = lon;
                chbSetDefault.Checked = asDef;
                // Use reference starts checked each time the dialog opens.
                chbUseRef.Checked = true;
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Default reference position, read back by MainForm.LoadRefPosDefaults
                string configFilePathAndName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                XmlDocument xmlDoc = SettingConfig.GetXMLDocument(configFilePathAndName);
                // If no document is returned, nothing is saved, but the OK event is still raised
                // and the dialog still closes.
                if (xmlDoc != null)
                {
                    xmlDoc.Load(configFilePathAndName);
                    // Coordinates are stored only when Set default is checked. Otherwise the
                    // earlier stored values stay and only RefAsDefault is written, as "True" or
                    // "False".
                    if (chbSetDefault.Checked)
                    {
                        XMLConfig.WriteToConfigFile(xmlDoc, "RefLat", tbRefLat.Text);
                        XMLConfig.WriteToConfigFile(xmlDoc, "RefLon", tbRefLon.Text);
                    }
                    XMLConfig.WriteToConfigFile(xmlDoc, "RefAsDefault", chbSetDefault.Checked.ToString());
                    xmlDoc.Save(configFilePathAndName);
                    SettingConfig.CloseXMLDocument(xmlDoc);
                }

                // Raised before Close, so subscribers receive the entered text before
                // ReferencePosClosingEvent fires.
                raise_ReferencePosOKEvent(this, new ReferencePosEventArgs(tbRefLat.Text, tbRefLon.Text, chbUseRef.Checked, chbSetDefault.Checked));
                this.Close();
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box, and Close is skipped when anything before it
                // throws.
                MessageBox.Show("btnOK_Click Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ReferencePosWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_ReferencePosClosingEvent(this, e);
        }
    }
}
