/*
 * Lets the user choose one module type, either straight from a module combo or by picking a
 * chipset and then one of that chipset's modules from a list box. The constructor takes the data
 * source from the owning MainForm and reads a comma-separated cross-reference file into
 * prodChsInfoList. Load fills both combos and preselects the module saved in the settings XML. The
 * three selectors keep each other in step through their change handlers, which only act once
 * m_WndOpen is set. Confirming validates the choice, may rewrite the settings file, pushes the
 * module to the data source, raises ProductSelOKEvent and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml;


namespace PriraLor
{
    /// ***************************************************************************
    public class ProductSelWnd : Form
    {
        //Asynch events
        public delegate void ProductSelClosingEventHandler(object sender, FormClosingEventArgs e);
        /// <summary>
        /// Gets the form's own FormClosingEventArgs object, so a subscriber that sets Cancel keeps
        /// the window open.
        /// </summary>
        public event ProductSelClosingEventHandler ProductSelClosingEvent;

        /// <summary>
        /// Raised from RunProdSelectionOK with the chosen module name and the caller id cast to
        /// int, and only when the caller id is not SELECTORNONE.
        /// </summary>
        public delegate void ProductSelOKEventHandler(object sender, DialogBoxEventArgs e);  //This passes the Jalvemex module number
        public event ProductSelOKEventHandler ProductSelOKEvent;

        //A main part of this project is to intialize a list of Jalvemex modules, supported by the parser
        private Form theForm;
        private Label label1;
        private Label label2;
        private ComboBox cbChipsetType;
        private ComboBox comboBox1;
        private DataSrc theData;
        private ListBox lbChipsetModList;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Stays false until Load finishes. Every selection handler checks it, so the index changes
        /// made while Load fills and presets the controls do not start the cross-updates.
        /// </summary>
        private bool m_WndOpen;
        private ComboBox cbModuleType;
        private Button btOK;
        private Button btCancel;
        private Label lbModuleType;
        /// <summary>
        /// Holds the module most recently confirmed with OK; it is the value written to settings
        /// and handed to the data source.
        /// </summary>
        private String m_ModuleType;
        /// <summary>
        /// Holds the module read from settings at Load and is reset after each confirm.
        /// RunProdSelectionOK compares against it to decide whether the settings must be rewritten.
        /// </summary>
        private String m_InitialModule;
        /// <summary>
        /// PRODUCTSEL turns on the save-to-settings prompt on confirm, and any value other than
        /// SELECTORNONE makes confirm raise ProductSelOKEvent.
        /// </summary>
        PROD_SELECTOR_ID m_CallerId;
        public bool StatusOK;

        List<prodChsInfo> prodChsInfoList;

        private System.ComponentModel.Container components;

        protected void raise_ProductSelClosingEvent(object sender, FormClosingEventArgs e)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot produce a null invocation.
            ProductSelClosingEventHandler handler = ProductSelClosingEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        protected void raise_ProductSelOKEvent(object sender, DialogBoxEventArgs e)
        {
            ProductSelOKEventHandler handler = ProductSelOKEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Both combos get "NON-SPECIFIC" at index 0 ahead of the data source's lists. The change
        /// handlers treat index 0 as "no choice" and clear the other selectors when they see it.
        /// </summary>
        private void InitChipsetList()
        {
            cbModuleType.Items.Clear();
            cbModuleType.Items.Add("NON-SPECIFIC");

            string[] modList1 = theData.GetModuleList();

            cbModuleType.Items.AddRange(modList1);

            cbModuleType.SelectedIndex = 0;

            cbChipsetType.Items.Clear();
            cbChipsetType.Items.Add("NON-SPECIFIC");

            string[] chsList = theData.GetChipsetList();
            cbChipsetType.Items.AddRange(chsList);
            cbChipsetType.SelectedIndex = 0;
        }

        private void SetProdInConn(String sModule)
        {
            theData.SetProductInConn(sModule);
        }

        private void SetProdInParser(String sModule)
        {
            theData.SetChipsetVendor(sModule);
        }

        /// <summary>
        /// FindString is a case-insensitive prefix match, so the first chipset entry starting with
        /// the looked-up name is selected. When the window is open, that selection also runs
        /// cbChipsetType_SelectedIndexChanged before the list is rebuilt below with mod selected.
        /// If the rebuild reports failure, the chipset combo falls back to NON-SPECIFIC.
        /// </summary>
        private void SetChipSetAndModuleType(String mod)
        {
            string chipset;

            chipset = theData.GetChsNamePerModType(mod);

            if (String.IsNullOrEmpty(chipset) != true)
            {
                int ndx1 = cbChipsetType.FindString(chipset);
                if (ndx1 >= 0)
                {
                    cbChipsetType.SelectedIndex = ndx1;
                }
            }

            if (UpdateModuleListOfChipset(mod, chipset) != true)
            {
                cbChipsetType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns false and leaves the list box untouched when chs is null or the data source has
        /// no list for it. Otherwise it replaces the items and returns true, even when the list is
        /// empty. With items {"AB12","AB120"} and mod "ab1", FindString selects index 0 because
        /// that is the first prefix match.
        /// </summary>
        private bool UpdateModuleListOfChipset(String mod, String chs)
        {
            bool updated = false;

            if (chs != null)
            {
                List<String> theList = theData.GetModulesPerChipset(chs);

                if (theList != null)
                {
                    String[] modList = new String[theList.Count];

                    for (int i = 0; i < theList.Count; i++)
                    {
                        modList[i] = theList.ToArray()[i];
                    }

                    // BeginUpdate and EndUpdate suppress repainting while the items are added one
                    // by one.
                    lbChipsetModList.Items.Clear();
                    lbChipsetModList.BeginUpdate();

                    for (int i = 0; i < theList.Count; i++)
                    {
                        String str = modList[i];
                        lbChipsetModList.Items.Add(str);
                    }

                    lbChipsetModList.EndUpdate();

                    // An empty chipset name leaves the rebuilt list with no selection, whatever
                    // mod is.
                    if (chs == "")
                    {
                        lbChipsetModList.SelectedIndex = -1;
                    }
                    else
                    {
                        int ndx = lbChipsetModList.FindString(mod);
                        if (ndx >= 0)
                        {
                            lbChipsetModList.SelectedIndex = ndx;
                        }
                        else
                        {
                            lbChipsetModList.SelectedIndex = -1;
                        }
                    }
                    updated = true;
                }
            }
            return updated;
        }

        /// <summary>
        /// A null or empty module name, such as combo Text with nothing selected, leaves the
        /// chipset combo and the list unchanged.
        /// </summary>
        private void ModSelUpdateChipSel(String mod)
        {
            if (String.IsNullOrEmpty(mod) != true)
            {
                SetChipSetAndModuleType(mod);
            }
        }

        private string GetPrimaryModuleName(String mod)
        {
            return theData.GetPrimaryModuleName(mod);
        }

        /// <summary>
        #region ProductSelWind_Call
        /// Construct the Product select flow
        /// 
        /// 
        /// </summary>
        /// <param name="callerId"></param>
        ///
        public ProductSelWnd(int callerId, Form form)
        {
            // If anything in the try block throws before constructed is set, the finally block
            // disposes the form and the exception still propagates to the caller.
            bool constructed = false;
            InitializeComponent();

            try
            {
                theForm = form;
                // The form argument must be a MainForm, because its dataSrc is taken with a direct
                // cast that throws for any other Form.
                m_CallerId = (PROD_SELECTOR_ID)callerId;

                //We do not want to use theData before it is is initialized.
                theData = ((MainForm)form).dataSrc;

                m_WndOpen = false;
                prodChsInfoList = new List<prodChsInfo>();

                // The cross-reference file is looked for beside the executing assembly, not in the
                // current directory.
                string theFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ProductsDef.txt");

                if (File.Exists(theFile) == true)
                {
                    string[] tokens;

                    StreamReader sr = new StreamReader(theFile);
                    string line = sr.ReadLine();

                    while (line != null)
                    {
                        tokens = line.Split(new char[] { ',' });

                        // A line is kept only with exactly three comma-separated fields, none
                        // empty. For example "ModA,ChipX, 7" gives prodType "ModA", chsType
                        // "ChipX" and chsId 7; only the third field is trimmed.
                        if (tokens.Length == 3 && 
                            String.IsNullOrEmpty(tokens[0]) != true &&
                            String.IsNullOrEmpty(tokens[1]) != true &&
                            String.IsNullOrEmpty(tokens[2]) != true)
                        {
                            //Extract the are three tokens.
                            prodChsInfo prodInfo = new prodChsInfo();

                            prodInfo.prodType = tokens[0];
                            prodInfo.chsType = tokens[1];

                            // The TryParse result is ignored, so a non-numeric third field stores
                            // chsId 0 and the entry is still added.
                            int.TryParse(tokens[2].Trim(), out prodInfo.chsId);
                            prodChsInfoList.Add(prodInfo);
                        }

                        line = sr.ReadLine();
                    }

                    sr.Close();

                    constructed = true;

                    // The finally block still runs after this return, but constructed is already
                    // true so nothing is disposed.
                    return;
                }

                // A missing file only shows an error; the window is still built, with an empty
                // prodChsInfoList.
                MessageBox.Show("Product crosss reference file is missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                constructed = true;
            }
            finally
            {
                if (constructed == false)
                {
                    //Things went wrong - Get out of here
                    base.Dispose();  //Get out of here
                }
            }
        }
        #endregion ProductSelWind_Call

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        #region Initialize_Comp
        /// 
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.cbModuleType = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbModuleType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbChipsetType = new System.Windows.Forms.ComboBox();
            this.lbChipsetModList = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbModuleType
            // 
            this.cbModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModuleType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbModuleType.FormattingEnabled = true;
            this.cbModuleType.Location = new System.Drawing.Point(23, 34);
            this.cbModuleType.Name = "cbModuleType";
            this.cbModuleType.Size = new System.Drawing.Size(113, 23);
            this.cbModuleType.TabIndex = 0;
            this.cbModuleType.SelectedIndexChanged += new System.EventHandler(this.cbModuleType_SelectedIndexChanged);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(196, 147);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(63, 28);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(39, 147);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(63, 28);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbModuleType
            // 
            this.lbModuleType.AutoSize = true;
            this.lbModuleType.Location = new System.Drawing.Point(156, 61);
            this.lbModuleType.Name = "lbModuleType";
            this.lbModuleType.Size = new System.Drawing.Size(73, 13);
            this.lbModuleType.TabIndex = 3;
            this.lbModuleType.Text = "Jalvemex Modules:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(156, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Chipset:";
            // 
            // cbChipsetType
            // 
            this.cbChipsetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChipsetType.FormattingEnabled = true;
            this.cbChipsetType.Location = new System.Drawing.Point(156, 35);
            this.cbChipsetType.Name = "cbChipsetType";
            this.cbChipsetType.Size = new System.Drawing.Size(124, 21);
            this.cbChipsetType.TabIndex = 5;
            this.cbChipsetType.SelectedIndexChanged += new System.EventHandler(this.cbChipsetType_SelectedIndexChanged);
            // 
            // lbChipsetModList
            // 
            this.lbChipsetModList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChipsetModList.FormattingEnabled = true;
            this.lbChipsetModList.ItemHeight = 15;
            this.lbChipsetModList.Location = new System.Drawing.Point(156, 77);
            this.lbChipsetModList.Name = "lbChipsetModList";
            this.lbChipsetModList.Size = new System.Drawing.Size(124, 64);
            this.lbChipsetModList.TabIndex = 6;
            this.lbChipsetModList.SelectedIndexChanged += new System.EventHandler(this.lbChipsetModList_SelectedIndexChanged);
            this.lbChipsetModList.DoubleClick += new System.EventHandler(this.lbChipsetModList_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Module Select:";
            // 
            // ProductSelWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 188);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbChipsetModList);
            this.Controls.Add(this.cbChipsetType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbModuleType);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbModuleType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductSelWnd";
            this.Text = "Product Selection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProductSelWnd_FormClosing);
            this.Load += new System.EventHandler(this.ProductSelWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Initialize_Comp

        /// <summary>
        #region ProductSelOn_Load
        /// This is the FormLoad event.  Initialize the chipset and module selections.
        /// 
        /// </summary>
        private void ProductSelWnd_Load(object sender, EventArgs e)
        {
            // Without a data source the controls stay empty, but m_WndOpen is still set so the
            // handlers become active.
            if (theData != null)
            {
                //Fill the module list and the chip list
                InitChipsetList();

                //Change the selection to the last used module, as saved in the main config file
                string configFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                // If no document is returned, sModuleType stays null, SetModuleType returns false
                // and both combos stay on NON-SPECIFIC.
                XmlDocument xmlDoc = SettingConfig.GetXMLDocument(configFile);
                string sModuleType = null;
                if (xmlDoc != null)
                {
                    xmlDoc.Load(configFile);
                    sModuleType = XMLConfig.ReadFromConfigFile(xmlDoc, "Last JalvemexModule", "");
                    SettingConfig.CloseXMLDocument(xmlDoc);
                }

                m_InitialModule = sModuleType;

                // SetModuleType returns true for any non-null name once the combo has items, even
                // a name it cannot find. The chipset lookup and list rebuild then run for the
                // saved name, including the empty default.
                if (SetModuleType(sModuleType))
                {
                    SetChipSetAndModuleType(m_InitialModule);
                }
            }

            m_WndOpen = true;
        }
        #endregion ProductSelOn_Load

        /// <summary>
        #region ProductSel_Close
        /// Event handler - Closing event
        /// 
        /// </summary>
        private void ProductSelWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            raise_ProductSelClosingEvent(this, e);
        }
        #endregion ProductSel_Close

        /// <summary>
        #region SetModuleType
        /// Set combo to initial module type
        /// 
        /// </summary>
        private bool SetModuleType(String mod)
        {
            // Uses FindStringExact, a whole-string case-insensitive match, where the other lookups
            // use prefix matching. An unknown name selects NON-SPECIFIC.
            int ndx;
            bool boolRtn = false;

            if (mod != null && cbModuleType.Items.Count > 0)
            {
                ndx = cbModuleType.FindStringExact(mod);
                if (ndx < 0)
                {
                    cbModuleType.SelectedIndex = 0;
                }
                else
                {
                    cbModuleType.SelectedIndex = ndx;
                }

                boolRtn = true;
            }

            return boolRtn;
        }
        #endregion SetModuleType

        /// <summary>
        #region BtOK_Click
        /// Event handler for the click event
        /// Check for the select module
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            RunProdSelectionOK();
        }
        #endregion BtOK_Click

        /// <summary>
        #region btCancel_Click
        /// Event handler for the click event
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion btCancel_Click

        /// <summary>
        #region cbModuleType_SelChange
        /// This event handler fires when the user changes the Module type 
        /// </summary>
        private void cbModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 clears the list and resets the chipset combo, which runs the chipset handler
            // when that index actually changes. Any other index looks up the matching chipset;
            // with index -1, Text is empty and nothing happens.
            if (m_WndOpen)
            {
                if (cbModuleType.Items.Count > 0)
                {
                    if (cbModuleType.SelectedIndex == 0)
                    {
                        //User wants to Deselect
                        lbChipsetModList.Items.Clear();
                        cbChipsetType.SelectedIndex = 0;
                    }
                    else
                    {
                        //Now we know the Module selection was changed - Update the chipset selection to correspond
                        //with the module selection

                        String module = cbModuleType.Text;

                        ModSelUpdateChipSel(module);
                    }
                }//End if
            }//End if
        }
        #endregion The end of cbModuleType_SelChange

        /// <summary>
        #region cbChipsetType_OnSelChange
        /// Event handler
        /// 
        /// </summary>
        private void cbChipsetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a chipset rebuilds its module list with no module preselected. With exactly
            // one module, that module is mirrored into the module combo. With several, the module
            // combo is cleared to -1 so the user must pick from the list, and OK is refused until
            // they do.
            if (m_WndOpen)
            {
                if (cbChipsetType.Items.Count > 0)
                {
                    if (cbChipsetType.SelectedIndex == 0)
                    {
                        //User wants to Deselect

                        lbChipsetModList.Items.Clear();
                        cbModuleType.SelectedIndex = 0;
                    }
                    else
                    {
                        String chipset = cbChipsetType.Text;

                        // A failed rebuild, meaning the data source has no list for this chipset,
                        // sends the combo back to NON-SPECIFIC.
                        if (UpdateModuleListOfChipset("", chipset) != true)
                        {
                            cbChipsetType.SelectedIndex = 0;
                        }
                        else if (lbChipsetModList.Items.Count == 1)
                        {
                            int itm = lbChipsetModList.SelectedIndices[0];
                            String itp = (String)lbChipsetModList.Items[itm];

                            int ndx = cbModuleType.FindString(itp);

                            if (ndx >= 0)
                            {
                                cbModuleType.SelectedIndex = ndx;
                            }
                        }
                        else
                        {
                            // Setting -1 fires the module combo handler, whose Text is then empty,
                            // so it makes no further changes.
                            cbModuleType.SelectedIndex = -1;
                            lbChipsetModList.SelectedIndex = -1;
                        }
                    }
                }
            }
        }
        #endregion cbChipsetType_SelChange

        /// <summary>
        #region Chipset_SelChange
        /// Event handler - This handles the selection in the Chipset module list box
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbChipsetModList_SelectedIndexChanged(object sender, EventArgs e)
        {
            RunChipModuleSelection();
        }
        #endregion Chipset_SelChange

        /// <summary>
        /// A double-click applies the clicked module to the module combo and then confirms at once,
        /// as OK would.
        /// </summary>
        private void lbChipsetModList_DoubleClick(object sender, EventArgs e)
        {
            RunChipModuleSelection();
            RunProdSelectionOK();
        }

        /// <summary>
        /// Selecting a module in the combo by prefix fires cbModuleType_SelectedIndexChanged, which
        /// looks up the chipset again and rebuilds the list with this module selected.
        /// </summary>
        private void RunChipModuleSelection()
        {
            if (m_WndOpen)
            {
                if (lbChipsetModList.SelectedIndices.Count > 0)
                {
                    int itm = lbChipsetModList.SelectedIndices[0];
                    String itp = (String)lbChipsetModList.Items[itm];

                    int ndx = cbModuleType.FindString(itp);
                    if (ndx >= 0)
                    {
                        cbModuleType.SelectedIndex = ndx;
                    }
                }
            }
        }

        private void RunProdSelectionOK()
        {
            // Only -1 is refused. Index 0, NON-SPECIFIC, is accepted and passed on like any other
            // module name.
            if (cbModuleType.SelectedIndex < 0)
            {
                string sMsg = "The \"Module select\" cann't be empty.\nMake a selection from the Jalvemex module dropdown list";
                MessageBox.Show(sMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            //Get the stuff from the Selector
            string sModuleType;

            if (cbModuleType.SelectedIndex >= 0)
            {
                sModuleType = cbModuleType.SelectedItem.ToString();

                m_ModuleType = sModuleType;

                // The settings file is touched only for the PRODUCTSEL caller, and only when the
                // module differs from the one loaded or last confirmed.
                if (m_CallerId == PROD_SELECTOR_ID.PRODUCTSEL && m_InitialModule != sModuleType)
                {

                    bool updateSession = false;
                    // The session number is read only to show in the prompt. A Yes answer decides
                    // whether the session key is written as well.
                    int sessionNo = RegiControl.m_SessionID;
                    if (MessageBox.Show("You are running Session = " + sessionNo.ToString() + ".\n\n" +
                    "You have changed the Module type from the saved value for the Session.\n\n" +  
                    "Do you want to update the Session setup?",
                    "Product Selection",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        updateSession = true;
                    }

                    //Update the xml config file
                    string configFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                    XmlDocument xmlDoc = SettingConfig.GetXMLDocument(configFile);

                    if (xmlDoc != null)
                    {

                        xmlDoc.Load(configFile);
                        // "Last JalvemexModule" is always rewritten in this branch, while
                        // "JalvemexModule" is written only after a Yes. Both go out in the single
                        // Save below.
                        XMLConfig.WriteToConfigFile(xmlDoc, "Last JalvemexModule", m_ModuleType);

                        if (updateSession == true)
                        {
                            XMLConfig.WriteToConfigFile(xmlDoc, "JalvemexModule", m_ModuleType);
                        }

                        xmlDoc.Save(configFile);
                        SettingConfig.CloseXMLDocument(xmlDoc);
                    }
                }

                // Resetting the baseline means confirming the same module again in this window
                // does not prompt a second time.
                m_InitialModule = m_ModuleType;
                // The module is pushed to the data source's connection setting first, then to its
                // chipset-vendor setting, before subscribers are told.
                SetProdInConn(m_ModuleType);
                SetProdInParser(m_ModuleType);

                //Next call back into the client with the selection

                if (m_CallerId != PROD_SELECTOR_ID.SELECTORNONE)
                {
                    // The event carries the module name and the caller id as an int so the
                    // subscriber can tell which caller opened the selector.
                    DialogBoxEventArgs theEvent;
                    theEvent = new DialogBoxEventArgs(m_ModuleType, (int)m_CallerId);

                    raise_ProductSelOKEvent(this, theEvent);
                }
            }

            // Close raises FormClosing, which forwards to ProductSelClosingEvent, so subscribers
            // see the OK event before the closing event.
            Close();
        }
    }
}
