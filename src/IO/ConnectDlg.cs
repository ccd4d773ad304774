/*
 * Shows a fixed dialog where the user picks a serial port, a baud rate and a module type, then
 * asks the DataSrc to open the port with no parity, 8 data bits and one stop bit. On load, the
 * port list is filled with the system's port names that PriraLorFuncs.IsPortOpen accepts. The
 * last-used port, baud and module are read from the settings XML to preselect entries and to
 * record the starting values. On OK, if the port opens and any value differs from those starting
 * values, the last-used keys are saved, and the session keys too if the user agrees. Closing only
 * hides the form unless the MDI parent is closing, so one instance is reused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml;
using System.Runtime.ExceptionServices;
using System.Security;

namespace PriraLor
{
    /// <summary>
    /// Load fires only before the first display, so on later showings the port list and starting
    /// values are not refreshed unless LoadComPortList is called from outside.
    /// </summary>
    public class ConnectDlg : Form
    {
        SettingConfig settingConfig;
        /// <summary>
        /// Starting values the OK handler compares against to detect a change. They begin as 80 NUL
        /// characters, which no selected port, baud or module text equals, so until Load replaces
        /// them any selection counts as changed.
        /// </summary>
        private string m_InitialPort;
        private string m_InitialBaud;
        private string m_InitialModType;

        /// <summary>
        /// data may be null: Load then skips the module type and OK shows the "not ready" error
        /// instead of opening a port.
        /// </summary>
        public ConnectDlg(DataSrc data)
        {
            InitializeComponent();
            theData = data;

            m_InitialPort = new string('\x0', 80);
            m_InitialBaud = new string('\x0', 80);
            m_InitialModType = new string('\x0', 80);
            settingConfig = new SettingConfig();
        }

        /// <summary>
        /// Opens the selected port and, on a change from the starting values, writes them back to
        /// the settings file before closing the dialog.
        /// </summary>
        private void bConnectToGPSOK_Click(object sender, EventArgs e)
        {
            string szPortName;
            string szBaudrate;
            int id;
            string szModuleType;
            try
            {
                // Only the two combos are checked; the read-only module text is taken as it is,
                // even if empty.
                if ((cbCOMPort.SelectedItem != null) && (cbBaudRate.SelectedItem != null))
                {
                    szPortName = cbCOMPort.SelectedItem.ToString();
                    id = cbBaudRate.SelectedIndex;
                    szBaudrate = cbBaudRate.SelectedItem.ToString();
                    szModuleType = tbModuleType.Text;
                    // theData is tested first, so OpenCommPort is never called on null; a null
                    // source and a false return both lead to the error box.
                    if ((theData != null) && (theData.OpenCommPort(szPortName, szBaudrate, szModuleType, Parity.None, 8, StopBits.One) == true))
                    {
                        // Example: starting values COM3/9600/NON-SPECIFIC and the user picks COM4
                        // at 9600, so the port differs and the prompt appears. If all three match,
                        // nothing is written.
                        if ((szPortName != m_InitialPort) || (szBaudrate != m_InitialBaud) || (szModuleType != m_InitialModType))
                        {
                            bool bWriteBackToFile = false;
                            string msg;
                            int sessid = RegiControl.m_SessionID;
	                        msg = "You are running Session = " + sessid.ToString() + ".\n\n";

                            // The answer decides only whether the session keys are written; the
                            // last-used keys are written either way.
                            if (System.Windows.Forms.MessageBox.Show(msg
                                + "You have changed the Com port / Baud rate / Module type from the saved values for the Session..\n\nDo you want to update the Session setup?",
                                "Connect to Receiver through COM port",
                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                bWriteBackToFile = true;

                            String sConfigFile;
                            XmlDocument xd;
                            sConfigFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                            xd = SettingConfig.GetXMLDocument(sConfigFile);
                            if (xd != null)
                            {
                                // Keys are written into the loaded document and saved back to the
                                // same path; when no document is obtained the file is left
                                // untouched.
                                xd.Load(sConfigFile);
                                XMLConfig.WriteToConfigFile(xd, "Last Comm Port", szPortName);
                                XMLConfig.WriteToConfigFile(xd, "Last Baud", szBaudrate);
                                XMLConfig.WriteToConfigFile(xd, "Last JalvemexModule", szModuleType);
                                if (bWriteBackToFile == true)
                                {
                                    XMLConfig.WriteToConfigFile(xd, "Comm Port", szPortName);
                                    XMLConfig.WriteToConfigFile(xd, "Baud", szBaudrate);
                                    XMLConfig.WriteToConfigFile(xd, "JalvemexModule", szModuleType);
                                }
                                xd.Save(sConfigFile);
                                SettingConfig.CloseXMLDocument(xd);
                            }
                        } //if ((szPortName != m_InitialPort) || (szBaudrate != m_InitialBaud) || (szModuleType != m_InitialModType))
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("The serial is not ready!",
                        "Error",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    // Runs after both a successful and a failed open, so the dialog hides either
                    // way; only a missing selection keeps it open.
                    this.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Make selection for Communicaton Port / Baud Rate or Module Type!",
                        "Error",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from loading or saving the file, ends up here; if
                // it happens before Close, the dialog stays open.
                System.Windows.Forms.MessageBox.Show("ConnectDlg OK Error: \r\n" + GetType().FullName + " " + ex.Message);
            }
        }

        private void ConnectDlg_Load(object sender, EventArgs e)
        {
            XmlDocument xd;

            LoadComPortList();
            if (theData != null)
            {
                string szModTy = null;
                string sConfigFile;
                sConfigFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                xd = SettingConfig.GetXMLDocument(sConfigFile);
                if (xd != null)
                {
                    xd.Load(sConfigFile);
                    szModTy = XMLConfig.ReadFromConfigFile(xd, "Last JalvemexModule", "");
                    SettingConfig.CloseXMLDocument(xd);
                }
                // A missing or empty saved module falls back to NON-SPECIFIC, which also becomes
                // the starting value for change detection.
                if ((szModTy != null) && (szModTy != ""))
                {
                    m_InitialModType = szModTy;
                }
                else
                {
                    m_InitialModType = "NON-SPECIFIC";
                }
                tbModuleType.Text = m_InitialModType; 
            }
        }

        /// <summary>
        /// Needs theData set; with null this throws a NullReferenceException.
        /// </summary>
        private void ConnToSelectProduct()
        {
            theData.SelProduct();
        }
        
#region CODE_GEN_GENERATED

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnChangeProd;
        private System.Windows.Forms.TextBox tbModuleType;
        private DataSrc theData;
        private System.Windows.Forms.ComboBox cbCOMPort;
        private System.Windows.Forms.Label lbComPort;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.Label lbBaudRate;
        private System.Windows.Forms.Button bConnectToGPSOK;
        private System.Windows.Forms.Button bConnectToGPSCancel;

        /// <summary>
        /// The try/finally makes base.Dispose run even if disposing the components throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Baud order matters: index 0, "4800", is the fallback when the saved rate is not found.
        /// Both combos are DropDownList, so values come only from their items, and the module box
        /// is read-only, changed only through SetNewProductSel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectDlg));
            this.cbCOMPort = new System.Windows.Forms.ComboBox();
            this.lbComPort = new System.Windows.Forms.Label();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.lbBaudRate = new System.Windows.Forms.Label();
            this.bConnectToGPSOK = new System.Windows.Forms.Button();
            this.bConnectToGPSCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnChangeProd = new System.Windows.Forms.Button();
            this.tbModuleType = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbCOMPort
            // 
            this.cbCOMPort.BackColor = System.Drawing.Color.White;
            this.cbCOMPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCOMPort.FormattingEnabled = true;
            this.cbCOMPort.Location = new System.Drawing.Point(32, 41);
            this.cbCOMPort.Name = "cbCOMPort";
            this.cbCOMPort.Size = new System.Drawing.Size(187, 21);
            this.cbCOMPort.TabIndex = 0;
            // 
            // lbComPort
            // 
            this.lbComPort.AutoSize = true;
            this.lbComPort.Location = new System.Drawing.Point(35, 25);
            this.lbComPort.Name = "lbComPort";
            this.lbComPort.Size = new System.Drawing.Size(101, 13);
            this.lbComPort.TabIndex = 1;
            this.lbComPort.Text = "Communication Port";
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.BackColor = System.Drawing.Color.White;
            this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.cbBaudRate.Location = new System.Drawing.Point(32, 94);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(187, 21);
            this.cbBaudRate.TabIndex = 2;
            // 
            // lbBaudRate
            // 
            this.lbBaudRate.AutoSize = true;
            this.lbBaudRate.Location = new System.Drawing.Point(35, 78);
            this.lbBaudRate.Name = "lbBaudRate";
            this.lbBaudRate.Size = new System.Drawing.Size(58, 13);
            this.lbBaudRate.TabIndex = 3;
            this.lbBaudRate.Text = "Baud Rate";
            // 
            // bConnectToGPSOK
            // 
            this.bConnectToGPSOK.Location = new System.Drawing.Point(160, 192);
            this.bConnectToGPSOK.Name = "bConnectToGPSOK";
            this.bConnectToGPSOK.Size = new System.Drawing.Size(58, 23);
            this.bConnectToGPSOK.TabIndex = 6;
            this.bConnectToGPSOK.Text = "OK";
            this.bConnectToGPSOK.UseVisualStyleBackColor = true;
            this.bConnectToGPSOK.Click += new System.EventHandler(this.bConnectToGPSOK_Click);
            // 
            // bConnectToGPSCancel
            // 
            this.bConnectToGPSCancel.Location = new System.Drawing.Point(63, 192);
            this.bConnectToGPSCancel.Name = "bConnectToGPSCancel";
            this.bConnectToGPSCancel.Size = new System.Drawing.Size(58, 23);
            this.bConnectToGPSCancel.TabIndex = 7;
            this.bConnectToGPSCancel.Text = "Cancel";
            this.bConnectToGPSCancel.UseVisualStyleBackColor = true;
            this.bConnectToGPSCancel.Click += new System.EventHandler(this.bConnectToGPSCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Jalvemex Module";
            // 
            // btnChangeProd
            // 
            this.btnChangeProd.Location = new System.Drawing.Point(162, 146);
            this.btnChangeProd.Name = "btnChangeProd";
            this.btnChangeProd.Size = new System.Drawing.Size(56, 22);
            this.btnChangeProd.TabIndex = 10;
            this.btnChangeProd.Text = "Change";
            this.btnChangeProd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnChangeProd.UseVisualStyleBackColor = true;
            this.btnChangeProd.Click += new System.EventHandler(this.btnSelProduct_Click);
            // 
            // tbModuleType
            // 
            this.tbModuleType.Location = new System.Drawing.Point(34, 147);
            this.tbModuleType.Name = "tbModuleType";
            this.tbModuleType.ReadOnly = true;
            this.tbModuleType.Size = new System.Drawing.Size(122, 20);
            this.tbModuleType.TabIndex = 11;
            // 
            // ConnectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(261, 239);
            this.Controls.Add(this.tbModuleType);
            this.Controls.Add(this.btnChangeProd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bConnectToGPSCancel);
            this.Controls.Add(this.bConnectToGPSOK);
            this.Controls.Add(this.lbBaudRate);
            this.Controls.Add(this.cbBaudRate);
            this.Controls.Add(this.lbComPort);
            this.Controls.Add(this.cbCOMPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectDlg";
            this.Text = "Connect to Receiver";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectDlg_FormClosing);
            this.Load += new System.EventHandler(this.ConnectDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// Rebuilds the port list and preselects the last-used port and baud, recording the saved
        /// text as the starting values.
        /// </summary>
        public void LoadComPortList()
        {
            String sConfigFile;
            string szComPort;
            string szBaudrate;

            try
            {
                XmlDocument xd;
                string szComPortDef;
                string szBaudrateDef;
                String[] arySerialPort = null;
                arySerialPort = SerialPort.GetPortNames();
                cbCOMPort.Items.Clear();

                for (int i = 0; i < arySerialPort.Length; i++)
                { /* Only add the ports that exist */
                    // Ports that IsPortOpen rejects are left out of the list.
                    if (PriraLorFuncs.IsPortOpen(arySerialPort[i]) == true)
                        cbCOMPort.Items.Add(arySerialPort[i]);
                }

                // With no ports, the starting port and baud keep their placeholders and the combos
                // have no selection, so OK asks for one.
                if (cbCOMPort.Items.Count > 0)
                {
                    szComPort = "";
                    szBaudrate = "";
                    sConfigFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                    xd = SettingConfig.GetXMLDocument(sConfigFile);
                    if (xd != null)
                    {
                        xd.Load(sConfigFile);
                        // COM1 and 4800 are used when the keys are missing.
                        szComPort = XMLConfig.ReadFromConfigFile(xd, "Last Comm Port", "COM1");
                        szBaudrate = XMLConfig.ReadFromConfigFile(xd, "Last Baud", "4800");
                        SettingConfig.CloseXMLDocument(xd);
                    }

                    szComPortDef = szComPort;
                    szBaudrateDef = szBaudrate;

                    int index;
                    // FindString returns the first item that begins with the text, ignoring case,
                    // or -1 if none, and -1 selects the first item. The starting value stays the
                    // saved text, not the chosen item. Example: a saved COM3 with only COM1 and
                    // COM4 present selects COM1, so an immediate OK counts as a change.
                    index = cbCOMPort.FindString(szComPort);
                    if (index < 0)
                        cbCOMPort.SelectedIndex = 0;
                    else
                        cbCOMPort.SelectedIndex = index;
                    m_InitialPort = szComPortDef;

                    index = cbBaudRate.FindString(szBaudrate);
                    if (index < 0)
                        cbBaudRate.SelectedIndex = 0;
                    else
                        cbBaudRate.SelectedIndex = index;
                    m_InitialBaud = szBaudrateDef;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No Comm ports found.",
                        "Information",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("ConnectDlg DoWork Error: \r\n" + GetType().FullName + " " + ex.Message);
            }
        }

        private void ConnectDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close except the MDI parent closing is cancelled and turned into a hide, so
            // Close from OK or Cancel keeps this instance and its selections.
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        private void bConnectToGPSCancel_Click(object sender, EventArgs e)
        {
            // Writes no settings and opens no port.
            this.Close();
        }

        private void btnSelProduct_Click(object sender, EventArgs e)
        {
            ConnToSelectProduct();
        }

        public void SetNewProductSel(String str)
        {
            // An empty string leaves the current module text unchanged; a new text counts as a
            // change on the next OK.
            if (str != "")
            {
                tbModuleType.Text = str;
            }
        }


    }
}
