namespace PriraLor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

partial class FileConvWnd
{
    ///<summary>
    /// Required designer variable.
    ///</summary>
    private System.ComponentModel.Container components = null;

    ///<summary>
    /// Clean up any resources being used.
    ///</summary>
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        this.lbSrcFile = new System.Windows.Forms.Label();
        this.tbxSrcFile = new System.Windows.Forms.TextBox();
        this.btnSrcBrowse = new System.Windows.Forms.Button();
        this.grpOutType = new System.Windows.Forms.GroupBox();
        this.rbNmea = new System.Windows.Forms.RadioButton();
        this.rbKml = new System.Windows.Forms.RadioButton();
        this.btnConvert = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.lbResult = new System.Windows.Forms.Label();
        this.grpOutType.SuspendLayout();
        this.SuspendLayout();
        // 
        // lbSrcFile
        // 
        this.lbSrcFile.AutoSize = true;
        this.lbSrcFile.Location = new System.Drawing.Point(12, 12);
        this.lbSrcFile.Name = "lbSrcFile";
        this.lbSrcFile.Text = "Log file to convert";
        // 
        // tbxSrcFile
        // 
        this.tbxSrcFile.Location = new System.Drawing.Point(12, 30);
        this.tbxSrcFile.Name = "tbxSrcFile";
        this.tbxSrcFile.Size = new System.Drawing.Size(300, 20);
        // 
        // btnSrcBrowse
        // 
        this.btnSrcBrowse.Location = new System.Drawing.Point(320, 28);
        this.btnSrcBrowse.Name = "btnSrcBrowse";
        this.btnSrcBrowse.Size = new System.Drawing.Size(70, 23);
        this.btnSrcBrowse.Text = "Browse";
        this.btnSrcBrowse.Click += new System.EventHandler(this.btnSrcBrowse_Click);
        this.btnSrcBrowse.UseVisualStyleBackColor = true;
        // 
        // grpOutType
        // 
        this.grpOutType.Controls.Add(this.rbNmea);
        this.grpOutType.Controls.Add(this.rbKml);
        this.grpOutType.Location = new System.Drawing.Point(12, 60);
        this.grpOutType.Name = "grpOutType";
        this.grpOutType.Size = new System.Drawing.Size(378, 70);
        this.grpOutType.Text = "Convert to";
        // 
        // rbNmea
        // 
        this.rbNmea.AutoSize = true;
        this.rbNmea.Checked = true;
        this.rbNmea.Location = new System.Drawing.Point(12, 20);
        this.rbNmea.Name = "rbNmea";
        this.rbNmea.Text = "Plain NMEA (*.nmea)";
        this.rbNmea.UseVisualStyleBackColor = true;
        // 
        // rbKml
        // 
        this.rbKml.AutoSize = true;
        this.rbKml.Location = new System.Drawing.Point(12, 43);
        this.rbKml.Name = "rbKml";
        this.rbKml.Text = "KML track of the fixes (*.KML)";
        this.rbKml.UseVisualStyleBackColor = true;
        // 
        // btnConvert
        // 
        this.btnConvert.Location = new System.Drawing.Point(234, 140);
        this.btnConvert.Name = "btnConvert";
        this.btnConvert.Size = new System.Drawing.Size(75, 23);
        this.btnConvert.Text = "Convert";
        this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
        this.btnConvert.UseVisualStyleBackColor = true;
        // 
        // btnClose
        // 
        this.btnClose.Location = new System.Drawing.Point(315, 140);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.Text = "Close";
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        this.btnClose.UseVisualStyleBackColor = true;
        // 
        // lbResult
        // 
        this.lbResult.AutoSize = true;
        this.lbResult.Location = new System.Drawing.Point(12, 172);
        this.lbResult.Name = "lbResult";
        this.lbResult.Text = "";
        // 
        // FileConvWnd
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(402, 196);
        this.Controls.Add(this.lbResult);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnConvert);
        this.Controls.Add(this.grpOutType);
        this.Controls.Add(this.btnSrcBrowse);
        this.Controls.Add(this.tbxSrcFile);
        this.Controls.Add(this.lbSrcFile);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.Name = "FileConvWnd";
        this.Text = "Convert Log File";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileConvWnd_FormClosing);
        this.Load += new System.EventHandler(this.FileConvWnd_Load);
        this.grpOutType.ResumeLayout(false);
        this.grpOutType.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label lbSrcFile;
    private System.Windows.Forms.TextBox tbxSrcFile;
    private System.Windows.Forms.Button btnSrcBrowse;
    private System.Windows.Forms.GroupBox grpOutType;
    private System.Windows.Forms.RadioButton rbNmea;
    private System.Windows.Forms.RadioButton rbKml;
    private System.Windows.Forms.Button btnConvert;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Label lbResult;
}
}
