namespace PriraLor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

partial class LogDataConfigWnd
{
    ///<summary>
    /// Required designer variable.
    ///</summary>
    private System.ComponentModel.Container components = null;
    
    ///<summary>
    /// Clean up any resources being used.
    ///</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification="The container handles the decrement of the ref count and the disposal of the contained components.")]
    protected override void Dispose(bool disposing)
    {
        try
        {
        	if (disposing) {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::PriraLor.LogDataConfigWnd));
        this.chbLogRawData = new System.Windows.Forms.CheckBox();
        this.chbLogMsgs = new System.Windows.Forms.CheckBox();
        this.chbTimeStamp = new System.Windows.Forms.CheckBox();
        this.tbxRawDataFilePath = new System.Windows.Forms.TextBox();
        this.tbxMessgeFilePath = new System.Windows.Forms.TextBox();
        this.btnStart = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.chbLoggerMode = new System.Windows.Forms.CheckBox();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // chbLogRawData
        // 
        this.chbLogRawData.AutoSize = true;
        this.chbLogRawData.Location = new System.Drawing.Point(29, 92);
        this.chbLogRawData.Name = "chbLogRawData";
        this.chbLogRawData.Size = new System.Drawing.Size(92, 17);
        this.chbLogRawData.TabIndex = 0;
        this.chbLogRawData.Text = "All Serial Data";
        this.chbLogRawData.UseVisualStyleBackColor = true;
        this.chbLogRawData.CheckedChanged += new System.EventHandler(this.chbLogRawData_CheckedChanged);
        // 
        // chbLogMsgs
        // 
        this.chbLogMsgs.AutoSize = true;
        this.chbLogMsgs.Location = new System.Drawing.Point(29, 175);
        this.chbLogMsgs.Name = "chbLogMsgs";
        this.chbLogMsgs.Size = new System.Drawing.Size(107, 17);
        this.chbLogMsgs.TabIndex = 1;
        this.chbLogMsgs.Text = "NMEA messages";
        this.chbLogMsgs.UseVisualStyleBackColor = true;
        this.chbLogMsgs.CheckedChanged += new System.EventHandler(this.chbLogMsgs_CheckedChanged);
        // 
        // chbTimeStamp
        // 
        this.chbTimeStamp.AutoSize = true;
        this.chbTimeStamp.Location = new System.Drawing.Point(267, 175);
        this.chbTimeStamp.Name = "chbTimeStamp";
        this.chbTimeStamp.Size = new System.Drawing.Size(105, 17);
        this.chbTimeStamp.TabIndex = 2;
        this.chbTimeStamp.Text = "PCTimestamping";
        this.chbTimeStamp.UseVisualStyleBackColor = true;
        // 
        // tbxRawDataFilePath
        // 
        this.tbxRawDataFilePath.Location = new System.Drawing.Point(57, 113);
        this.tbxRawDataFilePath.Multiline = true;
        this.tbxRawDataFilePath.Name = "tbxRawDataFilePath";
        this.tbxRawDataFilePath.ReadOnly = true;
        this.tbxRawDataFilePath.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbxRawDataFilePath.Size = new System.Drawing.Size(315, 45);
        this.tbxRawDataFilePath.TabIndex = 3;
        // 
        // tbxMessgeFilePath
        // 
        this.tbxMessgeFilePath.Location = new System.Drawing.Point(57, 197);
        this.tbxMessgeFilePath.Multiline = true;
        this.tbxMessgeFilePath.Name = "tbxMessgeFilePath";
        this.tbxMessgeFilePath.ReadOnly = true;
        this.tbxMessgeFilePath.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbxMessgeFilePath.Size = new System.Drawing.Size(315, 45);
        this.tbxMessgeFilePath.TabIndex = 4;
        // 
        // btnStart
        // 
        this.btnStart.BackColor = System.Drawing.SystemColors.Control;
        this.btnStart.Location = new System.Drawing.Point(267, 256);
        this.btnStart.Name = "btnStart";
        this.btnStart.Size = new System.Drawing.Size(70, 25);
        this.btnStart.TabIndex = 7;
        this.btnStart.Text = "Start to Log";
        this.btnStart.UseVisualStyleBackColor = false;
        this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(86, 256);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(61, 25);
        this.btnCancel.TabIndex = 8;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.textBox1);
        this.groupBox1.Controls.Add(this.chbLoggerMode);
        this.groupBox1.Location = new System.Drawing.Point(18, 11);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(363, 65);
        this.groupBox1.TabIndex = 9;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Logger Mode";
        // 
        // textBox1
        // 
        this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.textBox1.Location = new System.Drawing.Point(105, 21);
        this.textBox1.Multiline = true;
        this.textBox1.Name = "textBox1";
        this.textBox1.ReadOnly = true;
        this.textBox1.Size = new System.Drawing.Size(242, 30);
        this.textBox1.TabIndex = 1;
        this.textBox1.Text = "Logger mode allows improving data log proficiency by limiting data processing and" +
" graphics update.";
        // 
        // chbLoggerMode
        // 
        this.chbLoggerMode.AutoSize = true;
        this.chbLoggerMode.Location = new System.Drawing.Point(25, 28);
        this.chbLoggerMode.Name = "chbLoggerMode";
        this.chbLoggerMode.Size = new System.Drawing.Size(65, 17);
        this.chbLoggerMode.TabIndex = 0;
        this.chbLoggerMode.Text = "Enabled";
        this.chbLoggerMode.UseVisualStyleBackColor = true;
        // 
        // LogDataConfigWnd
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(395, 299);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnStart);
        this.Controls.Add(this.tbxMessgeFilePath);
        this.Controls.Add(this.tbxRawDataFilePath);
        this.Controls.Add(this.chbTimeStamp);
        this.Controls.Add(this.chbLogMsgs);
        this.Controls.Add(this.chbLogRawData);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(411, 337);
        this.MinimumSize = new System.Drawing.Size(16, 38);
        this.Name = "LogDataConfigWnd";
        this.Text = "Log Data Configuration";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogDataConfigWnd_FormClosing);
        this.Load += new System.EventHandler(this.LogDataConfigWnd_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox chbLoggerMode;
    private System.Windows.Forms.TextBox textBox1;
}
}
