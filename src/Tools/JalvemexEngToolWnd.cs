/*
 * Hosts a small WinForms tool that converts a text log into CSV records through the shared
 * DataSrc, with optional position-stats and satellite-info outputs. The user picks a file path, a
 * module type and at least one output. Start then opens the CSV records and hands the path to
 * OpenEngFilesEvent subscribers. StartEngProcThread runs a BackgroundWorker that reads the log
 * twice: once to count RMC lines for the progress bar, then again to feed every '$' sentence to
 * DataSrc. m_OpMode (stop, run, abort) gates every button and checkbox handler, and m_AbortRun
 * lets callers on other threads end either read loop.
 */
namespace PriraLor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using System.Xml;

    public class JalvemexEngToolWnd : Form
    {
        /// <summary>
        /// Backing delegate for EngToolWndClosingEvent, raised at the end of FormClosing after the
        /// settings are saved.
        /// </summary>
        private EngToolWndClosingEventHandler engToolWndClosingHandler;

        private Label label1;
        private Label label2;
        private Button btnBrowseEngFilePath;
        private ComboBox cmbModuleType;
        private BackgroundWorker m_EngProcBW;
        private string m_FileName;
        /// <summary>
        /// Current run state; OP_STOP allows a new run, OP_RUN makes Start act as Abort, and
        /// OP_ABORT is the state after a run ends.
        /// </summary>
        private OP_MODE m_OpMode;
        /// <summary>
        /// Polled by both read loops in StartEngFileProc; set by AbortEngProcess and cleared each
        /// time Start is pressed.
        /// </summary>
        private bool m_AbortRun;
        private CheckBox chbCloseEngConfig;
        private ProgressBar prgFileProg;
        private string m_DefaultUserPath;
        private GroupBox groupBox1;
        private CheckBox chbEngSatsInfo;
        private CheckBox chbEngPosStats;
        private TextBox tbxEngBaseFilePath;
        private Button btnStartProcess;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

         public event EngToolWndClosingEventHandler EngToolWndClosingEvent
        {
            // Synchronized accessors lock on the form instance, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler from the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.engToolWndClosingHandler = (EngToolWndClosingEventHandler) Delegate.Combine(this.engToolWndClosingHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.engToolWndClosingHandler = (EngToolWndClosingEventHandler) Delegate.Remove(this.engToolWndClosingHandler, value);
            }
        }

        /// <summary>
        /// Raised by the Start button with the full path typed by the user; processing itself
        /// begins only when StartEngProcThread is called.
        /// </summary>
        public OpenEngFilesEventHandler OpenEngFilesEvent;

        public AbortEngFilesEventHandler AbortEngFilesEvent;

        /// <summary>
        /// Bound to SetEngFilesProgLen and invoked through Control.Invoke, so the worker thread
        /// never touches the progress bar directly.
        /// </summary>
        private SetEngProcBarEventDel SetEngProcBarEvent;

        private UpdateEngProcEventDel UpdateEngProcEvent;

        private DataSrc theData;

        [SpecialName]
        protected void raise_EngToolWndClosingEvent(object value0, FormClosingEventArgs value1)
        {
            EngToolWndClosingEventHandler eventHandler;
            // The handler is copied to a local first, so a remove on another thread between the
            // null check and the call cannot leave a null delegate.
            eventHandler = this.engToolWndClosingHandler;
            if (eventHandler != null)
            {
                eventHandler(value0, value1);
            }
        }

        /// <summary>
        /// Only raises a flag; the worker notices it at its next line read, and FormClosing uses it
        /// to finish the run as unsuccessful.
        /// </summary>
        public void AbortEngProcess()
        {
            this.m_AbortRun = true;
        }

        public JalvemexEngToolWnd(DataSrc data)
        {
            // If InitializeComponent or any later step throws, the finally block disposes the
            // half-built form before the exception propagates.
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this.theData = data;
                this.SetEngProcBarEvent = new SetEngProcBarEventDel(this.SetEngFilesProgLen);
                this.UpdateEngProcEvent = new UpdateEngProcEventDel(this.UpdateEngProc);
                this.m_DefaultUserPath = "C:\\";
                this.m_OpMode = OP_MODE.OP_STOP;
                this.m_AbortRun = false;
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

        private void DisposeManagedResources()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
            if (this.m_EngProcBW != null)
            {
                // CancelAsync only requests cancellation; the worker sees it through
                // CancellationPending at its next line read.
                this.m_EngProcBW.CancelAsync();
                Module1.Sleep(30U);
                if (this.m_EngProcBW != null)
                {
                    this.m_EngProcBW.Dispose();
                }
                this.m_EngProcBW = null;
            }
        }

        /// <summary>
        /// Builds the controls; item 0 of cmbModuleType is a placeholder, and every enabling check
        /// treats index 0 as "no module chosen".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JalvemexEngToolWnd));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.prgFileProg = new System.Windows.Forms.ProgressBar();
            this.cmbModuleType = new System.Windows.Forms.ComboBox();
            this.btnBrowseEngFilePath = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnStartProcess = new System.Windows.Forms.Button();
            this.tbxEngBaseFilePath = new System.Windows.Forms.TextBox();
            this.chbEngPosStats = new System.Windows.Forms.CheckBox();
            this.chbEngSatsInfo = new System.Windows.Forms.CheckBox();
            this.chbCloseEngConfig = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.prgFileProg);
            this.groupBox1.Controls.Add(this.cmbModuleType);
            this.groupBox1.Controls.Add(this.btnBrowseEngFilePath);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnStartProcess);
            this.groupBox1.Controls.Add(this.tbxEngBaseFilePath);
            this.groupBox1.Controls.Add(this.chbEngPosStats);
            this.groupBox1.Controls.Add(this.chbEngSatsInfo);
            this.groupBox1.Location = new System.Drawing.Point(7, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(422, 128);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Engineering Data Processing";
            // 
            // prgFileProg
            // 
            this.prgFileProg.Location = new System.Drawing.Point(18, 113);
            this.prgFileProg.Name = "prgFileProg";
            this.prgFileProg.Size = new System.Drawing.Size(275, 8);
            this.prgFileProg.TabIndex = 7;
            // 
            // cmbModuleType
            // 
            this.cmbModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModuleType.FormattingEnabled = true;
            this.cmbModuleType.Items.AddRange(new object[] {
            "To be selected...",
            "SiRFStar",
            "Mediatec",
            "STMicro",
            "Type1"});
            this.cmbModuleType.Location = new System.Drawing.Point(277, 18);
            this.cmbModuleType.Name = "cmbModuleType";
            this.cmbModuleType.Size = new System.Drawing.Size(108, 21);
            this.cmbModuleType.TabIndex = 6;
            this.cmbModuleType.SelectedIndexChanged += new System.EventHandler(this.cmbModuleType_SelectedIndexChanged);
            // 
            // btnBrowseEngFilePath
            // 
            this.btnBrowseEngFilePath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseEngFilePath.Location = new System.Drawing.Point(387, 39);
            this.btnBrowseEngFilePath.Name = "btnBrowseEngFilePath";
            this.btnBrowseEngFilePath.Size = new System.Drawing.Size(30, 24);
            this.btnBrowseEngFilePath.TabIndex = 5;
            this.btnBrowseEngFilePath.Text = "...";
            this.btnBrowseEngFilePath.UseVisualStyleBackColor = true;
            this.btnBrowseEngFilePath.Click += new System.EventHandler(this.btnBrowseEngFilePath_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "File path/name";
            // 
            // btnStartProcess
            // 
            this.btnStartProcess.Location = new System.Drawing.Point(324, 96);
            this.btnStartProcess.Name = "btnStartProcess";
            this.btnStartProcess.Size = new System.Drawing.Size(61, 25);
            this.btnStartProcess.TabIndex = 3;
            this.btnStartProcess.Text = "Start";
            this.btnStartProcess.UseVisualStyleBackColor = true;
            this.btnStartProcess.Click += new System.EventHandler(this.btnStartProcess_Click);
            // 
            // tbxEngBaseFilePath
            // 
            this.tbxEngBaseFilePath.Location = new System.Drawing.Point(17, 42);
            this.tbxEngBaseFilePath.Multiline = true;
            this.tbxEngBaseFilePath.Name = "tbxEngBaseFilePath";
            this.tbxEngBaseFilePath.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxEngBaseFilePath.Size = new System.Drawing.Size(368, 47);
            this.tbxEngBaseFilePath.TabIndex = 2;
            // 
            // chbEngPosStats
            // 
            this.chbEngPosStats.AutoSize = true;
            this.chbEngPosStats.Location = new System.Drawing.Point(18, 93);
            this.chbEngPosStats.Name = "chbEngPosStats";
            this.chbEngPosStats.Size = new System.Drawing.Size(71, 17);
            this.chbEngPosStats.TabIndex = 1;
            this.chbEngPosStats.Text = "Pos Stats";
            this.chbEngPosStats.UseVisualStyleBackColor = true;
            this.chbEngPosStats.CheckedChanged += new System.EventHandler(this.chbEngPosStats_CheckedChanged);
            // 
            // chbEngSatsInfo
            // 
            this.chbEngSatsInfo.AutoSize = true;
            this.chbEngSatsInfo.Location = new System.Drawing.Point(95, 94);
            this.chbEngSatsInfo.Name = "chbEngSatsInfo";
            this.chbEngSatsInfo.Size = new System.Drawing.Size(68, 17);
            this.chbEngSatsInfo.TabIndex = 0;
            this.chbEngSatsInfo.Text = "Sats Info";
            this.chbEngSatsInfo.UseVisualStyleBackColor = true;
            this.chbEngSatsInfo.CheckedChanged += new System.EventHandler(this.chbEngSatsInfo_CheckedChanged);
            // 
            // chbCloseEngConfig
            // 
            this.chbCloseEngConfig.AutoSize = true;
            this.chbCloseEngConfig.Location = new System.Drawing.Point(18, 301);
            this.chbCloseEngConfig.Name = "chbCloseEngConfig";
            this.chbCloseEngConfig.Size = new System.Drawing.Size(95, 17);
            this.chbCloseEngConfig.TabIndex = 1;
            this.chbCloseEngConfig.Text = "End eng mode";
            this.chbCloseEngConfig.UseVisualStyleBackColor = true;
            // 
            // JalvemexEngToolWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 327);
            this.Controls.Add(this.chbCloseEngConfig);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JalvemexEngToolWnd";
            this.Text = "Engineering Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JalvemexEngToolWnd_FormClosing);
            this.Load += new System.EventHandler(this.JalvemexEngToolWnd_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void JalvemexEngToolWnd_Load(object sender, EventArgs e)
        {
            XmlDocument document;
            // Reads DefaultUserPath from the settings XML, falling back to C:\ when the key is
            // absent, and pre-fills the path box with it plus a trailing backslash.
            string configFileNameWithPath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);

            document = SettingConfig.GetXMLDocument(configFileNameWithPath);
            if (document != null)
            {
                document.Load(configFileNameWithPath);
                this.m_DefaultUserPath = XMLConfig.ReadFromConfigFile(document, "DefaultUserPath", "C:\\");
                SettingConfig.CloseXMLDocument(document);
                this.tbxEngBaseFilePath.Text = this.m_DefaultUserPath + "\\";
            }
            // Start stays disabled until a module and an output are chosen; setting SelectedIndex
            // to 0 also runs cmbModuleType_SelectedIndexChanged, which disables it again in
            // OP_STOP.
            this.btnStartProcess.Enabled = false;
            if (this.cmbModuleType.Items.Count > 0)
            {
                this.cmbModuleType.SelectedIndex = 0;
            }
        }

        private void btnBrowseEngFilePath_Click(object sender, EventArgs e)
        {
            // Browsing is ignored while a run is active; the DataSrc dialog starts from the
            // current text, and a null result leaves the box unchanged.
            if (this.theData != null)
            {
                string path;
                string filePath;
                switch (this.m_OpMode)
                {
                    case OP_MODE.OP_STOP:
                    case OP_MODE.OP_ABORT:
                        filePath = this.tbxEngBaseFilePath.Text;
                        path = this.theData.GetEngBaseFilePath(filePath);
                        if (path != null)
                        {
                            this.tbxEngBaseFilePath.Text = path;
                            // Same enabling rule as the checkbox and combo handlers: a
                            // non-placeholder module and at least one of the two outputs.
                            if ((this.cmbModuleType.SelectedIndex != 0) && (this.chbEngPosStats.Checked || this.chbEngSatsInfo.Checked))
                            {
                                this.btnStartProcess.Text = "Start";
                                this.btnStartProcess.Enabled = true;
                                this.m_OpMode = OP_MODE.OP_STOP;
                            }
                        }
                        break;
                }
            }
        }

        private void chbEngPosStats_CheckedChanged(object sender, EventArgs e)
        {
            switch (this.m_OpMode)
            {
                case OP_MODE.OP_STOP:
                case OP_MODE.OP_ABORT:
                    // Leaving OP_ABORT for OP_STOP here is what lets Start begin a new run after
                    // an earlier one ended.
                    if ((this.cmbModuleType.SelectedIndex != 0) && (this.chbEngPosStats.Checked || this.chbEngSatsInfo.Checked))
                    {
                        this.btnStartProcess.Text = "Start";
                        this.btnStartProcess.Enabled = true;
                        this.m_OpMode = OP_MODE.OP_STOP;
                    }
                    else
                    {
                        this.btnStartProcess.Enabled = false;
                    }
                    break;

                default:
                    break;
            }
        }

        private void chbEngSatsInfo_CheckedChanged(object sender, EventArgs e)
        {
            switch (this.m_OpMode)
            {
                case OP_MODE.OP_STOP:
                case OP_MODE.OP_ABORT:
                    if ((this.cmbModuleType.SelectedIndex != 0) && (this.chbEngPosStats.Checked || this.chbEngSatsInfo.Checked))
                    {
                        this.btnStartProcess.Text = "Start";
                        this.btnStartProcess.Enabled = true;
                        this.m_OpMode = OP_MODE.OP_STOP;
                    }
                    else
                    {
                        this.btnStartProcess.Enabled = false;
                    }
                    break;

                default:
                    break;
            }
        }

        private void btnStartProcess_Click(object sender, EventArgs e)
        {
            string filePath;
            string vendor;
            int lastDot;
            int lastSlash;
            StringTypeEventArgs args;
            string fileName;
            string filePathNoExt;
            int length;
            // Start acts as Abort in OP_RUN, as Start in OP_STOP, and closes the window in
            // OP_ABORT.
            switch (this.m_OpMode)
            {
                case OP_MODE.OP_RUN:
                    this.KillEngProcThread();
                    return;

                case OP_MODE.OP_STOP:
                    filePath = this.tbxEngBaseFilePath.Text;
                    if (!string.IsNullOrWhiteSpace(filePath))
                    {
                        length = filePath.Length;
                        lastSlash = filePath.LastIndexOf('\\');
                        // A path that ends in a backslash has no file name; for example "C:\logs\"
                        // has length 8 and its last backslash at index 7, so it is rejected. The
                        // default text set in Load hits this case.
                        if ((lastSlash > -1) && ((length - 1) == lastSlash))
                        {
                            MessageBox.Show("No log file name is entered.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        lastDot = filePath.LastIndexOf('.');
                        // An extension is stripped only when its dot follows the last backslash:
                        // "C:\logs\run.txt" becomes "C:\logs\run", but in "C:\logs.d\run" the dot
                        // is at 7 and the backslash at 9, so the path is kept whole.
                        if ((lastDot > -1) && (lastSlash < lastDot))
                        {
                            filePathNoExt = filePath.Substring(0, lastDot);
                        }
                        else
                        {
                            filePathNoExt = filePath;
                        }
                        if (this.chbEngPosStats.Checked)
                        {
                            fileName = filePathNoExt + "_PosStats.csv";
                            this.theData.OpenEngPosStatsRecord(fileName);
                        }
                        if (this.chbEngSatsInfo.Checked)
                        {
                            fileName = filePathNoExt + "_SatsInfo.csv";
                            this.theData.OpenEngSatsInfoRecord(fileName);
                        }
                        // Combo index 1 maps to case 0 and so on; for example SelectedIndex 2
                        // gives case 1 and the vendor string "SL869-V2".
                        switch (this.cmbModuleType.SelectedIndex - 1)
                        {
                            case 0:
                                vendor = "JF2";
                                break;

                            case 1:
                                vendor = "SL869-V2";
                                break;

                            case 2:
                                vendor = "SL869";
                                break;

                            case 3:
                                vendor = "TYPE1";
                                break;

                            default:
                                // The placeholder index 0 (or no selection) ends up here, so any
                                // records opened just above are closed again before returning.
                                this.theData.CloseEngPosStatsRecord();
                                this.theData.CloseEngSatsInfoRecord();
                                return;
                        }
                        this.theData.SetChipsetVendor(vendor);
                        this.btnStartProcess.Text = "Abort";
                        this.m_AbortRun = false;
                        DataSrc.m_NMEAParser32.SetNewGGA(0);
                        args = new StringTypeEventArgs(filePath, filePath.Length);
                        // Mode stays OP_STOP here, because StartEngProcThread only starts a worker
                        // while the mode is OP_STOP.
                        this.OpenEngFilesEvent(this, args);
                    }
                    break;

                default:
                    this.Close();
                    return;
            }
        }

        private void JalvemexEngToolWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.KillEngProcThread();
            // m_AbortRun is true only after AbortEngProcess was called and no later Start cleared
            // it; the run is then closed as unsuccessful.
            if (this.m_AbortRun)
            {
                this.EngProcComplete(false);
            }
            // EngStartup is saved as 0 when "End eng mode" is checked and as 1 otherwise.
            int engStartup = this.chbCloseEngConfig.Checked ? 0 : 1;
            XmlDocument document;
            string configFileNameWithPath = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            document = SettingConfig.GetXMLDocument(configFileNameWithPath);
            if (document != null)
            {
                document.Load(configFileNameWithPath);
                XMLConfig.WriteToConfigFile(document, "EngStartup", engStartup.ToString());
                document.Save(configFileNameWithPath);
                SettingConfig.CloseXMLDocument(document);
            }
            // Subscribers are notified last, after the worker is stopped and the settings file is
            // written.
            this.raise_EngToolWndClosingEvent(this, e);
        }

        private void cmbModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.m_OpMode)
            {
                case OP_MODE.OP_STOP:
                case OP_MODE.OP_ABORT:
                    if ((this.cmbModuleType.SelectedIndex != 0) && (this.chbEngPosStats.Checked || this.chbEngSatsInfo.Checked))
                    {
                        this.btnStartProcess.Text = "Start";
                        this.btnStartProcess.Enabled = true;
                        this.m_OpMode = OP_MODE.OP_STOP;
                    }
                    else
                    {
                        this.btnStartProcess.Enabled = false;
                    }
                    break;

                default:
                    break;
            }
        }

        private void EngProcBW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Runs on the worker thread; the int returned by StartEngFileProc becomes e.Result for
            // RunWorkerCompleted.
            e.Result = this.StartEngFileProc(worker, e);
        }

        private void EngProcBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.UpdateEngProc();
        }

        private void EngProcBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Handlers are detached so the worker, which may still be referenced by the completion
            // call, keeps no links back to this form.
            worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.EngProcBW_RunWorkerCompleted);
            worker.ProgressChanged -= new ProgressChangedEventHandler(this.EngProcBW_ProgressChanged);
            worker.DoWork -= new DoWorkEventHandler(this.EngProcBW_DoWork);
            // Error is checked before Result, because reading Result of a failed or cancelled run
            // would throw; after an error, EngProcComplete is not called.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                this.EngProcComplete(false);
            }
            else
            {
                // StartEngFileProc returns 1 on normal completion and 0 otherwise, so 1 maps to
                // true.
                this.EngProcComplete((int)e.Result != 0);
            }
        }

        /// <summary>
        /// Returns 1 when the file is read to the end, when it contains no RMC lines, or when the
        /// name is empty; returns 0 on cancellation or on any exception, including a null
        /// m_FileName. Both the cancel path and the exception path close the CSV records.
        /// </summary>
        private int StartEngFileProc(BackgroundWorker worker, DoWorkEventArgs e)
        {
            StreamReader reader = null;
            string str;
            int rmcCount;
            int result = 1;
            string filename = this.m_FileName;
            try
            {
                if (filename.Length > 0)
                {
                    reader = new StreamReader(filename);
                    if (reader != null)
                    {
                        rmcCount = 0;
                        // First pass only counts lines containing "RMC", to size the progress bar
                        // before any data is processed.
                        while (!this.m_AbortRun)
                        {
                            str = reader.ReadLine();
                            if (str == null)
                            {
                                break;
                            }
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                if (reader != null)
                                {
                                    reader.Close();
                                    reader.Dispose();
                                }
                                this.theData.CloseEngPosStatsRecord();
                                this.theData.CloseEngSatsInfoRecord();
                                result = 0;
                                return result;
                            }
                            if (str.Contains("RMC"))
                            {
                                rmcCount++;
                            }
                        }
                        if (rmcCount > 0)
                        {
                            // Control.Invoke runs the resize on the UI thread and blocks until it
                            // is done, so the maximum is set before the first progress report.
                            base.Invoke(this.SetEngProcBarEvent, new object[] { new IntTypeEventArgs(rmcCount, 0) });
                            // The stream is rewound so the second pass processes the same lines
                            // that were counted.
                            reader.BaseStream.Position = 0L;
                            rmcCount = 0;
                            // SetEngProc(true) and SetEngProc(false) bracket the processing pass;
                            // an abort or end of file reaches the closing call, but cancellation
                            // and exceptions return before it.
                            this.theData.SetEngProc(true);
                            while (!this.m_AbortRun)
                            {
                                str = reader.ReadLine();
                                if (str == null)
                                {
                                    break;
                                }
                                if (worker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader.Dispose();
                                    }
                                    this.theData.CloseEngPosStatsRecord();
                                    this.theData.CloseEngSatsInfoRecord();
                                    result = 0;
                                    return result;
                                }
                                if (str.Length > 0)
                                {
                                    // Text before the first '$' is dropped; for example "12:00
                                    // $GPRMC,..." is passed on as "$GPRMC,...". Lines with no '$'
                                    // are skipped.
                                    int startIndex = str.IndexOf('$');
                                    if (startIndex > -1)
                                    {
                                        string str2 = str.Substring(startIndex, str.Length - startIndex);
                                        this.theData.ProcessValidData(str2, false);
                                        if (str2.Contains("RMC"))
                                        {
                                            rmcCount++;
                                            // True on every tenth RMC sentence; with 95 RMC lines,
                                            // progress is reported at 10, 20 … 90, plus once more
                                            // after the loop.
                                            if (rmcCount == ((rmcCount / 10) * 10))
                                            {
                                                worker.ReportProgress(0);
                                            }
                                        }
                                    }
                                }
                            }
                            this.theData.SetEngProc(false);
                            worker.ReportProgress(0);
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                result = 0;
                if (reader != null)
                {
                    reader.Close();
                }
                this.theData.CloseEngPosStatsRecord();
                this.theData.CloseEngSatsInfoRecord();
                MessageBox.Show("StartEngFileProc Error: \r\n" + base.GetType().FullName + " " + exception.Message);
            }
            return result;
        }

        public void StartEngProcThread(string file)
        {
            // The bar is reset even when a run is already active and no new worker is started.
            this.InitEngFilesProgBar();
            if (this.m_OpMode == OP_MODE.OP_STOP)
            {
                this.m_FileName = file;
                // Any leftover worker is cancelled and cleared first, so the null check below
                // always creates a fresh worker.
                this.KillEngProcThread();
                if (this.m_EngProcBW == null)
                {
                    this.m_EngProcBW = new BackgroundWorker();
                    this.m_EngProcBW.WorkerReportsProgress = true;
                    this.m_EngProcBW.WorkerSupportsCancellation = true;
                    this.m_EngProcBW.DoWork += new DoWorkEventHandler(this.EngProcBW_DoWork);
                    this.m_EngProcBW.ProgressChanged += new ProgressChangedEventHandler(this.EngProcBW_ProgressChanged);
                    this.m_EngProcBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.EngProcBW_RunWorkerCompleted);
                    this.m_EngProcBW.RunWorkerAsync();
                    // The mode is set after RunWorkerAsync; from now on Start acts as Abort.
                    this.m_OpMode = OP_MODE.OP_RUN;
                }
            }
        }

        private void EngProcComplete(bool result)
        {
            // Both records are closed every time, whether the run completed, was cancelled or was
            // aborted.
            this.theData.CloseEngPosStatsRecord();
            this.theData.CloseEngSatsInfoRecord();
            // A successful run, or an unsuccessful one that was still running, leaves OP_ABORT; an
            // unsuccessful finish from any other mode returns to OP_STOP.
            if (result)
            {
                this.m_OpMode = OP_MODE.OP_ABORT;
            }
            else if (this.m_OpMode == OP_MODE.OP_RUN)
            {
                this.m_OpMode = OP_MODE.OP_ABORT;
            }
            else
            {
                this.m_OpMode = OP_MODE.OP_STOP;
            }
            this.theData.EngFilesClose(result);
        }

        private void KillEngProcThread()
        {
            if (this.m_EngProcBW != null)
            {
                this.m_EngProcBW.CancelAsync();
                Module1.Sleep(30U);
                if (this.m_EngProcBW != null)
                {
                    this.m_EngProcBW.Dispose();
                }
                this.m_EngProcBW = null;
            }
        }

        private void InitEngFilesProgBar()
        {
            // With Minimum 1 and Step 10, each report advances the bar by ten RMC sentences
            // against a Maximum equal to the RMC count.
            this.prgFileProg.Minimum = 1;
            this.prgFileProg.Value = 1;
            this.prgFileProg.Step = 10;
        }

        private void SetEngFilesProgLen(IntTypeEventArgs arg)
        {
            // The value is reset before Maximum is raised. rmcCount is at least 1 here, so Maximum
            // never falls below Minimum. With 95 RMC lines the bar goes 1, 11 … 91, and the final
            // step clamps at 95.
            this.prgFileProg.Value = 1;
            this.prgFileProg.Maximum = arg.Param1;
        }

        private void UpdateEngProc()
        {
            this.prgFileProg.PerformStep();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs in a finally block, so the form is still disposed when stopping
            // the worker throws.
            if (disposing)
            {
                try
                {
                    this.DisposeManagedResources();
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
        /// Declared for AbortEngFilesEvent, which carries the same string payload as
        /// OpenEngFilesEvent.
        /// </summary>
        public delegate void AbortEngFilesEventHandler(object sender, StringTypeEventArgs e);

        public delegate void EngToolWndClosingEventHandler(object sender, FormClosingEventArgs e);

        public delegate void OpenEngFilesEventHandler(object sender, StringTypeEventArgs e);

        /// <summary>
        /// Invoke target carrying the total RMC count in Param1.
        /// </summary>
        private delegate void SetEngProcBarEventDel(IntTypeEventArgs arg);

        private delegate void UpdateEngProcEventDel();
    }
}
