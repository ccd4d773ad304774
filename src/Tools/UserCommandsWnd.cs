/*
 * Lets the user build, save and reload a list of described NMEA command strings in a three-column
 * grid (index, description, command). The grid starts disabled. New clears and unlocks it, and
 * Browse picks an XML file whose Description and NMEACommand pairs XMLUserCmdsLoad reads into
 * rows, at most twenty, before unlocking it. Save first creates or empties the chosen file, then
 * writes every complete row back as a UserCommand element under a UserCommands root. Two grid
 * handlers keep the Index column numbered from 1 and limit user row additions, and closing the
 * form is passed on to subscribers through UserCommandsClosingEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace PriraLor
{
    /// <summary>
    /// Tool window for the user command list; it owns a window-placement helper and raises
    /// UserCommandsClosingEvent when it closes.
    /// </summary>
    public class UserCommandsWnd : System.Windows.Forms.Form
    {
        /// <summary>
        /// Placement helper set up in the constructor with the name "UserCommands", this form as
        /// its parent and the settings path from RegiControl.
        /// </summary>
        private WindowPlacement m_RestoreWindow;
        /// <summary>
        /// Grid of commands: cell 0 is the read-only 1-based index, cell 1 the description and cell
        /// 2 the NMEA command text. Save, load and renumbering address cells by these positions.
        /// User column reordering only changes display order, not these cell positions.
        /// </summary>
        private DataGridView dgUserCmds;
        private DataGridViewTextBoxColumn IndexCol;
        private Button bCreateUserCmdFile;
        private Button bSaveUserCmdFile;
        private Button bLoadUserCmdFile;
        private Label lbPathFile;
        /// <summary>
        /// Read-only box showing the path of the file last picked with Browse; it is emptied when
        /// that dialog is cancelled.
        /// </summary>
        private TextBox UserCmdPathFile;
        private OpenFileDialog openUserCmdsFileDlg;
        private SaveFileDialog saveUserCmdsFileDlg;
        #region Associated Events
        // Delegate for the External event handler that gets attached to the new event.
        public delegate void UserCommandsClosingEvHandler(object sender, FormClosingEventArgs e);
        /// <summary>
        /// Raised from FormClosing with the form's own FormClosingEventArgs, so a subscriber that
        /// sets Cancel stops the close.
        /// </summary>
        public event UserCommandsClosingEvHandler UserCommandsClosingEvent;
        /// <summary>
        /// Does nothing when no handler is attached; otherwise passes sender and e through
        /// unchanged.
        /// </summary>
        protected void raise_UserCommandsClosingEvent(object sender, FormClosingEventArgs e)
        {
            if (UserCommandsClosingEvent != null)
                UserCommandsClosingEvent(sender, e);
        }
        #endregion
        private DataGridViewTextBoxColumn UserCmdDescrCol;
        private DataGridViewTextBoxColumn UserNMEACmd;
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.Container components = null;
        /// <summary>Constructeur</summary>
        public UserCommandsWnd()
        {
            // Records whether construction finished so the finally block can dispose the
            // half-built form if InitializeComponent or the settings lookup throws; the exception
            // itself still reaches the caller.
            bool bCreated = false;
            try
            {
                InitializeComponent();
                m_RestoreWindow = new WindowPlacement();
                m_RestoreWindow.ParentName = "UserCommands";
                m_RestoreWindow.Parent = this;
                m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();
                bCreated = true;
            }
            finally
            {
                if (!bCreated)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// Designer layout: the grid starts with Enabled false, so nothing can be edited until New
        /// or a successful load turns it on, and the Index column is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCommandsWnd));
            this.dgUserCmds = new System.Windows.Forms.DataGridView();
            this.IndexCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserCmdDescrCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserNMEACmd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bCreateUserCmdFile = new System.Windows.Forms.Button();
            this.bSaveUserCmdFile = new System.Windows.Forms.Button();
            this.bLoadUserCmdFile = new System.Windows.Forms.Button();
            this.lbPathFile = new System.Windows.Forms.Label();
            this.UserCmdPathFile = new System.Windows.Forms.TextBox();
            this.openUserCmdsFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveUserCmdsFileDlg = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgUserCmds)).BeginInit();
            this.SuspendLayout();
            this.dgUserCmds.AllowUserToOrderColumns = true;
            this.dgUserCmds.BackgroundColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgUserCmds.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgUserCmds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUserCmds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IndexCol,
            this.UserCmdDescrCol,
            this.UserNMEACmd});
            this.dgUserCmds.Enabled = false;
            this.dgUserCmds.Location = new System.Drawing.Point(2, 2);
            this.dgUserCmds.Name = "dgUserCmds";
            this.dgUserCmds.RowHeadersVisible = false;
            this.dgUserCmds.Size = new System.Drawing.Size(644, 476);
            this.dgUserCmds.TabIndex = 0;
            this.dgUserCmds.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgUserCmds_RowsAdded);
            this.dgUserCmds.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgUserCmds_UserAddedRow);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IndexCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.IndexCol.HeaderText = "Index";
            this.IndexCol.Name = "IndexCol";
            this.IndexCol.ReadOnly = true;
            this.IndexCol.Width = 60;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserCmdDescrCol.DefaultCellStyle = dataGridViewCellStyle3;
            this.UserCmdDescrCol.HeaderText = "Command Description";
            this.UserCmdDescrCol.Name = "UserCmdDescrCol";
            this.UserCmdDescrCol.Width = 290;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserNMEACmd.DefaultCellStyle = dataGridViewCellStyle4;
            this.UserNMEACmd.HeaderText = "NMEA Command";
            this.UserNMEACmd.Name = "UserNMEACmd";
            this.UserNMEACmd.Width = 290;
            this.bCreateUserCmdFile.Location = new System.Drawing.Point(14, 527);
            this.bCreateUserCmdFile.Name = "bCreateUserCmdFile";
            this.bCreateUserCmdFile.Size = new System.Drawing.Size(50, 23);
            this.bCreateUserCmdFile.TabIndex = 1;
            this.bCreateUserCmdFile.Text = "New";
            this.bCreateUserCmdFile.UseVisualStyleBackColor = true;
            this.bCreateUserCmdFile.Click += new System.EventHandler(this.bCreateUserCmdFile_Click);
            this.bSaveUserCmdFile.Location = new System.Drawing.Point(297, 527);
            this.bSaveUserCmdFile.Name = "bSaveUserCmdFile";
            this.bSaveUserCmdFile.Size = new System.Drawing.Size(50, 23);
            this.bSaveUserCmdFile.TabIndex = 2;
            this.bSaveUserCmdFile.Text = "Save";
            this.bSaveUserCmdFile.UseVisualStyleBackColor = true;
            this.bSaveUserCmdFile.Click += new System.EventHandler(this.bSaveUserCmdFile_Click);
            this.bLoadUserCmdFile.Location = new System.Drawing.Point(584, 527);
            this.bLoadUserCmdFile.Name = "bLoadUserCmdFile";
            this.bLoadUserCmdFile.Size = new System.Drawing.Size(50, 23);
            this.bLoadUserCmdFile.TabIndex = 3;
            this.bLoadUserCmdFile.Text = "Browse";
            this.bLoadUserCmdFile.UseVisualStyleBackColor = true;
            this.bLoadUserCmdFile.Click += new System.EventHandler(this.bLoadUserCmdFile_Click);
            this.lbPathFile.AutoSize = true;
            this.lbPathFile.Location = new System.Drawing.Point(7, 497);
            this.lbPathFile.Name = "lbPathFile";
            this.lbPathFile.Size = new System.Drawing.Size(26, 13);
            this.lbPathFile.TabIndex = 4;
            this.lbPathFile.Text = "File:";
            this.UserCmdPathFile.Location = new System.Drawing.Point(39, 494);
            this.UserCmdPathFile.Name = "UserCmdPathFile";
            this.UserCmdPathFile.ReadOnly = true;
            this.UserCmdPathFile.Size = new System.Drawing.Size(595, 20);
            this.UserCmdPathFile.TabIndex = 5;
            this.openUserCmdsFileDlg.FileName = "openFileDialog1";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(648, 560);
            this.Controls.Add(this.UserCmdPathFile);
            this.Controls.Add(this.lbPathFile);
            this.Controls.Add(this.bLoadUserCmdFile);
            this.Controls.Add(this.bSaveUserCmdFile);
            this.Controls.Add(this.bCreateUserCmdFile);
            this.Controls.Add(this.dgUserCmds);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserCommandsWnd";
            this.Text = "User Commands";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserCommandsWnd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgUserCmds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void bCreateUserCmdFile_Click(object sender, EventArgs e)
        {
            // Starts an empty list: clearing the rows and allowing user additions leaves one blank
            // placeholder row to type into; the path box keeps whatever it showed before.
            dgUserCmds.Rows.Clear();
            dgUserCmds.AllowUserToAddRows = true;
            dgUserCmds.Enabled = true;
        }
        private void bSaveUserCmdFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Disables the whole form while the dialog and the file work run; both the normal
                // path and the catch block turn it back on.
                this.Enabled = false;
                saveUserCmdsFileDlg.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                saveUserCmdsFileDlg.FilterIndex = 1;
                saveUserCmdsFileDlg.RestoreDirectory = true;
                saveUserCmdsFileDlg.DefaultExt = "xml";
                XmlDocument xmlUserCmds = new XmlDocument();
                // With no resolver, loading the file does not fetch external DTDs or entities.
                xmlUserCmds.XmlResolver = null;
                // On cancel the whole block is skipped, so no file is created or changed.
                if (saveUserCmdsFileDlg.ShowDialog() == DialogResult.OK)
                {
                    string path_usercmds = saveUserCmdsFileDlg.FileName;
                    // The chosen name is copied into path_usercmds before Reset clears the
                    // dialog's properties; the filter is set again on each click, so the reset
                    // does not affect the next save.
                    saveUserCmdsFileDlg.Reset();
                    // Makes sure the file holds only an empty UserCommands root before rows are
                    // appended. A new file gets an XML declaration and the empty root written as
                    // text. An existing file is loaded, stripped of all root children and
                    // attributes, and saved. Earlier commands in it are therefore replaced, not
                    // merged.
                    if(!File.Exists(path_usercmds))
                    {
                        StreamWriter fw = new System.IO.StreamWriter(path_usercmds);
                        if (fw != null)
                        {
                            fw.AutoFlush = true;
                            fw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                            fw.WriteLine("<UserCommands></UserCommands>");
                            fw.Close();
                        }
                    }
                    else
                    {
                        xmlUserCmds.Load(path_usercmds);
                        xmlUserCmds.DocumentElement.RemoveAll();
                        xmlUserCmds.Save(path_usercmds);
                    }
                    // Reloads the prepared file so that root below is its UserCommands element.
                    xmlUserCmds.Load(path_usercmds);
                    
                    XmlElement root = null;
                    XmlElement newUserCmd = null;
                    XmlText newUserCmdChild = null;
                    root = xmlUserCmds.DocumentElement;
                    // Each grid row becomes one UserCommand element with a Description child and
                    // an NMEACommand child holding the cell texts; e.g. a row with description "A"
                    // and command "B" yields
                    // <UserCommand><Description>A</Description><NMEACommand>B</NMEACommand></UserCommand>.
                    for (int i = 0; i < dgUserCmds.Rows.Count; i++)
                    {
                        // The trailing placeholder row for user entry is skipped.
                        if (!dgUserCmds.Rows[i].IsNewRow)
                        {
                            dgUserCmds.SuspendLayout();
                            // Convert.ToString turns a null cell value into an empty string, so
                            // rows with either cell blank or never set are left out instead of
                            // being written half-filled; the Index cell is not stored.
                            if ((Convert.ToString(dgUserCmds.Rows[i].Cells[1].Value) != "") &&
                                (Convert.ToString(dgUserCmds.Rows[i].Cells[2].Value) != ""))
                            {
                                string UserCmdDescr = dgUserCmds.Rows[i].Cells[1].Value.ToString();
                                string UserCmd = dgUserCmds.Rows[i].Cells[2].Value.ToString();
                                newUserCmd = xmlUserCmds.CreateElement("UserCommand");
                                root.AppendChild(newUserCmd);
                                root = xmlUserCmds.DocumentElement;
                                newUserCmd = xmlUserCmds.CreateElement("Description");
                                newUserCmdChild = xmlUserCmds.CreateTextNode(UserCmdDescr);
                                // root.LastChild is the UserCommand just appended and its
                                // LastChild is the element just added to it, so each text node
                                // lands inside the child it belongs to.
                                root.LastChild.AppendChild(newUserCmd);
                                root.LastChild.LastChild.AppendChild(newUserCmdChild);
                                newUserCmd = xmlUserCmds.CreateElement("NMEACommand");
                                newUserCmdChild = xmlUserCmds.CreateTextNode(UserCmd);
                                root.LastChild.AppendChild(newUserCmd);
                                root.LastChild.LastChild.AppendChild(newUserCmdChild);

                            }
                            dgUserCmds.ResumeLayout();
                        }
                    }

                    xmlUserCmds.Save(path_usercmds);

                }
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                // Failures from the dialog, file access or parsing an existing file are reported
                // in a message box naming the handler and the form type.
                System.Windows.Forms.MessageBox.Show("bSaveUserCmdFile_Click Error: \r\n"
                    + this.GetType().FullName + " " + ex.Message);
            }
        }

        /// <summary>
        /// Browse handler: asks for a file and, if one is chosen and opens, loads its commands into
        /// the grid and shows its path.
        /// </summary>
        private void bLoadUserCmdFile_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = false;
                // The dialog starts at C:\ with the default name UserCommandsFile and an XML
                // filter; RestoreDirectory puts the process working directory back after the
                // dialog closes.
                openUserCmdsFileDlg.InitialDirectory = "C:\\";
                openUserCmdsFileDlg.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                openUserCmdsFileDlg.FilterIndex = 1;
                openUserCmdsFileDlg.RestoreDirectory = true;
                openUserCmdsFileDlg.FileName = "UserCommandsFile";
                string path_usercmds = "";
                // OpenFile opens the chosen file for reading and the using block disposes that
                // stream after the load; the grid itself is filled from the file name.
                if (openUserCmdsFileDlg.ShowDialog() == DialogResult.OK)
                    using (Stream userCmdsStream = openUserCmdsFileDlg.OpenFile())
                    if (userCmdsStream != null)
                    {
                        path_usercmds = openUserCmdsFileDlg.FileName;
                        XMLUserCmdsLoad(path_usercmds);
                    }
                
                // Also runs on cancel, leaving the path box empty because path_usercmds is still
                // "".
                UserCmdPathFile.Text = path_usercmds;
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any error is shown and the form is re-enabled so the window does not stay
                // locked.
                System.Windows.Forms.MessageBox.Show("bLoadUserCmdFile_Click Error: \r\n"
                    + this.GetType().FullName + " " + ex.Message);
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Replaces the grid contents with the commands in an XML file by streaming it node by
        /// node. Each Description or NMEACommand start tag arms a flag, and the next text node
        /// fills the matching value. The command's text completes a row.
        /// </summary>
        private void XMLUserCmdsLoad(string pathusercmds)
        {
            XmlTextReader reader = null;
            try
            {
                // Old rows are cleared first, so a missing file leaves an empty grid whose enabled
                // state is unchanged.
                dgUserCmds.Rows.Clear();
                dgUserCmds.AllowUserToAddRows = true;

                if (File.Exists(pathusercmds) == true)
                {
                    reader = new XmlTextReader(pathusercmds);
                    reader.XmlResolver = null;
                    // getDescr and getNMEACmd mark that the next text node belongs to that
                    // element; FillGridView marks a finished pair waiting to be written.
                    bool getDescr = false;
                    bool getNMEACmd = false;
                    bool FillGridView = false;
                    // i counts finished pairs and selects the target row; it keeps rising past 19
                    // so later pairs fall to the default case.
                    int i = 0;
                    
                    string description = "";
                    string command = "";
                        
                    // The do-while tests NodeType before the first Read, when the reader is on no
                    // node yet, so the first pass matches no case.
                    do
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (reader.Name == "Description")
                                {
                                    description = "";
                                    getDescr = true;
                                }
                                else if (reader.Name == "NMEACommand")
                                {
                                    command = "";
                                    getNMEACmd = true;
                                }
                                break;
                            // A row is finished only by the NMEACommand text, using the
                            // description read last; a description with no command after it adds
                            // nothing.
                            case XmlNodeType.Text:
                                if (getDescr)
                                {
                                    getDescr = false;
                                    description = reader.Value;
                                }
                                else if (getNMEACmd)
                                {
                                    getNMEACmd = false;
                                    FillGridView = true;
                                    command = reader.Value;
                                }
                                break;
                        }
                        if (FillGridView)
                        {
                            FillGridView = false;

                            // Each case adds one row and writes index i+1, the description and the
                            // command into row i; e.g. the third pair (i = 2) goes into row 2 and
                            // shows Index 3. Pairs from the twenty-first on (i >= 20) hit the
                            // default case and are dropped.
                            switch (i)
                            {
                                case 0:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[0].Cells[0].Value = 1;
                                        dgUserCmds.Rows[0].Cells[1].Value = description;
                                        dgUserCmds.Rows[0].Cells[2].Value = command;
                                        break;
                                    }
                                case 1:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[1].Cells[0].Value = 2;
                                        dgUserCmds.Rows[1].Cells[1].Value = description;
                                        dgUserCmds.Rows[1].Cells[2].Value = command;
                                        break;
                                    }
                                case 2:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[2].Cells[0].Value = 3;
                                        dgUserCmds.Rows[2].Cells[1].Value = description;
                                        dgUserCmds.Rows[2].Cells[2].Value = command;
                                        break;
                                    }
                                case 3:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[3].Cells[0].Value = 4;
                                        dgUserCmds.Rows[3].Cells[1].Value = description;
                                        dgUserCmds.Rows[3].Cells[2].Value = command;
                                        break;
                                    }
                                case 4:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[4].Cells[0].Value = 5;
                                        dgUserCmds.Rows[4].Cells[1].Value = description;
                                        dgUserCmds.Rows[4].Cells[2].Value = command;
                                        break;
                                    }
                                case 5:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[5].Cells[0].Value = 6;
                                        dgUserCmds.Rows[5].Cells[1].Value = description;
                                        dgUserCmds.Rows[5].Cells[2].Value = command;
                                        break;
                                    }
                                case 6:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[6].Cells[0].Value = 7;
                                        dgUserCmds.Rows[6].Cells[1].Value = description;
                                        dgUserCmds.Rows[6].Cells[2].Value = command;
                                        break;
                                    }
                                case 7:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[7].Cells[0].Value = 8;
                                        dgUserCmds.Rows[7].Cells[1].Value = description;
                                        dgUserCmds.Rows[7].Cells[2].Value = command;
                                        break;
                                    }
                                case 8:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[8].Cells[0].Value = 9;
                                        dgUserCmds.Rows[8].Cells[1].Value = description;
                                        dgUserCmds.Rows[8].Cells[2].Value = command;
                                        break;
                                    }
                                case 9:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[9].Cells[0].Value = 10;
                                        dgUserCmds.Rows[9].Cells[1].Value = description;
                                        dgUserCmds.Rows[9].Cells[2].Value = command;
                                        break;
                                    }
                                case 10:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[10].Cells[0].Value = 11;
                                        dgUserCmds.Rows[10].Cells[1].Value = description;
                                        dgUserCmds.Rows[10].Cells[2].Value = command;
                                        break;
                                    }
                                case 11:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[11].Cells[0].Value = 12;
                                        dgUserCmds.Rows[11].Cells[1].Value = description;
                                        dgUserCmds.Rows[11].Cells[2].Value = command;
                                        break;
                                    }
                                case 12:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[12].Cells[0].Value = 13;
                                        dgUserCmds.Rows[12].Cells[1].Value = description;
                                        dgUserCmds.Rows[12].Cells[2].Value = command;
                                        break;
                                    }
                                case 13:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[13].Cells[0].Value = 14;
                                        dgUserCmds.Rows[13].Cells[1].Value = description;
                                        dgUserCmds.Rows[13].Cells[2].Value = command;
                                        break;
                                    }
                                case 14:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[14].Cells[0].Value = 15;
                                        dgUserCmds.Rows[14].Cells[1].Value = description;
                                        dgUserCmds.Rows[14].Cells[2].Value = command;
                                        break;
                                    }
                                case 15:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[15].Cells[0].Value = 16;
                                        dgUserCmds.Rows[15].Cells[1].Value = description;
                                        dgUserCmds.Rows[15].Cells[2].Value = command;
                                        break;
                                    }
                                case 16:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[16].Cells[0].Value = 17;
                                        dgUserCmds.Rows[16].Cells[1].Value = description;
                                        dgUserCmds.Rows[16].Cells[2].Value = command;
                                        break;
                                    }
                                case 17:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[17].Cells[0].Value = 18;
                                        dgUserCmds.Rows[17].Cells[1].Value = description;
                                        dgUserCmds.Rows[17].Cells[2].Value = command;
                                        break;
                                    }
                                case 18:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[18].Cells[0].Value = 19;
                                        dgUserCmds.Rows[18].Cells[1].Value = description;
                                        dgUserCmds.Rows[18].Cells[2].Value = command;
                                        break;
                                    }
                                case 19:
                                    {
                                        dgUserCmds.Rows.Add();
                                        dgUserCmds.Rows[19].Cells[0].Value = 20;
                                        dgUserCmds.Rows[19].Cells[1].Value = description;
                                        dgUserCmds.Rows[19].Cells[2].Value = command;
                                        break;
                                    }
                                default:
                                    break;
                            }
                            i++;
                        }
                    } while (reader.Read());
                    // The grid is enabled only after the whole file was read without error.
                    reader.Close();
                    dgUserCmds.Enabled = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("The file " + pathusercmds + " was not found");
                }
            }
            catch (Exception ex)
            {
                // Closes the reader if it was opened; rows added before the error stay in the
                // grid, and the grid's enabled state is left unchanged.
                if (reader != null)
                    reader.Close();
                System.Windows.Forms.MessageBox.Show("XMLUserCmdsLoad Error: \r\n"
                     + this.GetType().FullName + " " + ex.Message);
            }
        }
        /// <summary>
        /// Limits rows the user can add: once the row passed in has index 20 or more, user
        /// additions are turned off, and lower indexes keep them on. New and loading turn additions
        /// on again.
        /// </summary>
        private void dgUserCmds_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            if (e.Row.Index >= 20)
                dgUserCmds.AllowUserToAddRows = false;
            else
                dgUserCmds.AllowUserToAddRows = true;
        }
        /// <summary>
        /// Renumbers the Index column 1, 2, 3 … over every row, the placeholder row included,
        /// whenever rows are added at a position past 0; e.g. adding at index 3 rewrites rows 0 to
        /// 3 as 1 to 4. An addition at index 0 leaves numbering to the code that added it, and the
        /// loader writes those numbers itself.
        /// </summary>
        private void dgUserCmds_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int position = e.RowIndex;
            if (position > 0)
            {
                dgUserCmds.SuspendLayout();
                if (dgUserCmds.Rows[position].IsNewRow)
                {
                    for (int i = 0; i < dgUserCmds.Rows.Count; i++)
                        dgUserCmds.Rows[i].Cells[0].Value = i + 1;
                }
                else
                {
                    for (int i = 0; i < dgUserCmds.Rows.Count; i++)
                        dgUserCmds.Rows[i].Cells[0].Value = i + 1;
                }
                dgUserCmds.ResumeLayout();
            }
        }
        /// <summary>Nettoyage des ressources utilisées par le Form désigné.</summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // On an explicit dispose, the component container is released first and the base form
            // is disposed even if that throws; on finalization only the base is called, with
            // false.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Passes the close on to outside listeners with the same event args while the form is
        /// closing.
        /// </summary>
        private void UserCommandsWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // gestion du fermeture UserCommandsWnd par event
            raise_UserCommandsClosingEvent(this, e);
        }
    }
}
