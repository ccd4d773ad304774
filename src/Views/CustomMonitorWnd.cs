/*
 * Shows only the incoming messages whose header is in a user-kept filter list, each in the color
 * its caller gives, in a rich text box capped at 1000 lines. The filter list is loaded from its
 * XML file when the window is built. Headers added through CopyMsgToFilter or removed with the
 * Remove button update the list box and the file together. Pause drops messages instead of
 * buffering them, and the window's closing is reported through CustomMonitorClosingEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PriraLor
{
    public partial class CustomMonitorWnd : Form
    {
        public delegate void CustomMonitorClosingEvHandler(object sender, FormClosingEventArgs e);
        public event CustomMonitorClosingEvHandler CustomMonitorClosingEvent;

        protected void raise_CustomMonitorClosingEvent(object sender, FormClosingEventArgs e)
        {
            // Copying the event to a local first means a handler removed between the null check
            // and the call cannot leave a null to invoke.
            CustomMonitorClosingEvHandler handler = CustomMonitorClosingEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Oldest lines beyond this count are cut from the top after each append.
        /// </summary>
        private const int MAX_MONITOR_LINES = 1000;

        WindowPlacement m_RestoreWindow;

        public CustomMonitorWnd(MainForm f)
        {
            bool constructed = false;
            try
            {
                InitializeComponent();

                m_RestoreWindow = new WindowPlacement();
                m_RestoreWindow.ParentName = "CustomMonitor";
                m_RestoreWindow.Parent = this;
                m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                LoadFilter();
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

        // Shows the message only if its header (text before the first ',' or '*') is in the filter list
        public void WriteRcTBoxCustom(string str, Color color)
        {
            try
            {
                // While paused, messages are dropped, not queued, so they never appear after
                // ReleaseViewPause.
                if (tsbPause.Checked || str == null)
                    return;

                string msg = str.TrimEnd('\r', '\n');
                // Example: '$GPRMC,083559.00,A' gives header '$GPRMC'; a message with neither ','
                // nor '*' is its own header.
                int n = msg.IndexOfAny(new char[] { ',', '*' });
                string header = (n > -1) ? msg.Substring(0, n) : msg;
                // Items.Contains compares by string equality, so the match is exact and
                // case-sensitive.
                if (!lbFilter.Items.Contains(header))
                    return;

                // Putting the caret at the end with an empty selection makes SelectionColor apply
                // to the appended text only.
                rtbCustomMonitor.SelectionStart = rtbCustomMonitor.TextLength;
                rtbCustomMonitor.SelectionLength = 0;
                rtbCustomMonitor.SelectionColor = color;
                rtbCustomMonitor.AppendText(msg + "\n");

                if (rtbCustomMonitor.Lines.Length > MAX_MONITOR_LINES)
                {
                    rtbCustomMonitor.Select(0, rtbCustomMonitor.GetFirstCharIndexFromLine(rtbCustomMonitor.Lines.Length - MAX_MONITOR_LINES));
                    // The box is writable only for the length of this deletion.
                    rtbCustomMonitor.ReadOnly = false;
                    rtbCustomMonitor.SelectedText = "";
                    rtbCustomMonitor.ReadOnly = true;
                }
                // Moving the caret back to the end lets ScrollToCaret show the newest line after a
                // trim.
                rtbCustomMonitor.SelectionStart = rtbCustomMonitor.TextLength;
                rtbCustomMonitor.ScrollToCaret();
            }
            catch (Exception ex)
            {
                MessageBox.Show("WriteRcTBoxCustom Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        public void CopyMsgToFilter(string header)
        {
            // Headers are stored trimmed; blank or already listed ones are ignored, so this path
            // adds no duplicates to the list or the file.
            if (!String.IsNullOrWhiteSpace(header) && !lbFilter.Items.Contains(header.Trim()))
            {
                lbFilter.Items.Add(header.Trim());
                SaveFilterItem(header.Trim(), true);
            }
        }

        public void ReleaseViewPause()
        {
            tsbPause.Checked = false;
        }

        // The filter list is kept in CustomMsg_Filter.xml: one Parameter per header
        private void LoadFilter()
        {
            try
            {
                string fileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.CUSTFILT_File);
                XmlDocument xmlDoc = SettingConfig.GetXMLDocument(fileName);
                if (xmlDoc != null)
                {
                    xmlDoc.Load(fileName);
                    // The Key text of each Parameter is one header; the stored value is not read.
                    foreach (XmlNode node in xmlDoc.DocumentElement.SelectNodes("descendant::Parameter/Key"))
                        lbFilter.Items.Add(node.InnerText);
                    SettingConfig.CloseXMLDocument(xmlDoc);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("LoadFilter Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        private void SaveFilterItem(string header, bool add)
        {
            try
            {
                string fileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.CUSTFILT_File);
                XmlDocument xmlDoc = SettingConfig.GetXMLDocument(fileName);
                if (xmlDoc != null)
                {
                    xmlDoc.Load(fileName);
                    // Adding writes the header as a key with value "1"; removing goes through
                    // XMLConfig.RemoveFromHistFile; either way the document is saved straight
                    // back.
                    if (add)
                        XMLConfig.WriteToConfigFile(xmlDoc, header, "1");
                    else
                        XMLConfig.RemoveFromHistFile(xmlDoc, header);
                    xmlDoc.Save(fileName);
                    SettingConfig.CloseXMLDocument(xmlDoc);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SaveFilterItem Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            // With nothing selected nothing changes; otherwise the header leaves the list box
            // first, then the file.
            if (lbFilter.SelectedItem != null)
            {
                string header = (string)lbFilter.SelectedItem;
                lbFilter.Items.Remove(header);
                SaveFilterItem(header, false);
            }
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Clears only the shown text; the filter list and its file stay as they are.
            rtbCustomMonitor.Clear();
        }

        private void CustomMonitorWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_CustomMonitorClosingEvent(this, e);
        }
    }
}
