namespace PriraLor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

partial class SessionSelWnd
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
        this.lbSession = new System.Windows.Forms.Label();
        this.cbSession = new System.Windows.Forms.ComboBox();
        this.btnNewSession = new System.Windows.Forms.Button();
        this.lbDescription = new System.Windows.Forms.Label();
        this.tbxDescription = new System.Windows.Forms.TextBox();
        this.lbComPort = new System.Windows.Forms.Label();
        this.cbCOMPort = new System.Windows.Forms.ComboBox();
        this.lbBaudRate = new System.Windows.Forms.Label();
        this.cbBaudRate = new System.Windows.Forms.ComboBox();
        this.lbModule = new System.Windows.Forms.Label();
        this.tbModuleType = new System.Windows.Forms.TextBox();
        this.btnChangeProd = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnRun = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lbSession
        // 
        this.lbSession.AutoSize = true;
        this.lbSession.Location = new System.Drawing.Point(16, 16);
        this.lbSession.Name = "lbSession";
        this.lbSession.Text = "Session number";
        // 
        // cbSession
        // 
        this.cbSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbSession.Location = new System.Drawing.Point(16, 34);
        this.cbSession.Name = "cbSession";
        this.cbSession.Size = new System.Drawing.Size(100, 21);
        this.cbSession.SelectedIndexChanged += new System.EventHandler(this.cbSession_SelectedIndexChanged);
        // 
        // btnNewSession
        // 
        this.btnNewSession.Location = new System.Drawing.Point(124, 33);
        this.btnNewSession.Name = "btnNewSession";
        this.btnNewSession.Size = new System.Drawing.Size(58, 23);
        this.btnNewSession.Text = "New";
        this.btnNewSession.Click += new System.EventHandler(this.btnNewSession_Click);
        this.btnNewSession.UseVisualStyleBackColor = true;
        // 
        // lbDescription
        // 
        this.lbDescription.AutoSize = true;
        this.lbDescription.Location = new System.Drawing.Point(16, 66);
        this.lbDescription.Name = "lbDescription";
        this.lbDescription.Text = "Description";
        // 
        // tbxDescription
        // 
        this.tbxDescription.Location = new System.Drawing.Point(16, 84);
        this.tbxDescription.Name = "tbxDescription";
        this.tbxDescription.Size = new System.Drawing.Size(260, 20);
        // 
        // lbComPort
        // 
        this.lbComPort.AutoSize = true;
        this.lbComPort.Location = new System.Drawing.Point(16, 114);
        this.lbComPort.Name = "lbComPort";
        this.lbComPort.Text = "Communication Port";
        // 
        // cbCOMPort
        // 
        this.cbCOMPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbCOMPort.Location = new System.Drawing.Point(16, 132);
        this.cbCOMPort.Name = "cbCOMPort";
        this.cbCOMPort.Size = new System.Drawing.Size(125, 21);
        // 
        // lbBaudRate
        // 
        this.lbBaudRate.AutoSize = true;
        this.lbBaudRate.Location = new System.Drawing.Point(151, 114);
        this.lbBaudRate.Name = "lbBaudRate";
        this.lbBaudRate.Text = "Baud Rate";
        // 
        // cbBaudRate
        // 
        this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbBaudRate.Items.AddRange(new object[] {
        "4800",
        "9600",
        "19200",
        "38400",
        "57600",
        "115200",
        "230400"});
        this.cbBaudRate.Location = new System.Drawing.Point(151, 132);
        this.cbBaudRate.Name = "cbBaudRate";
        this.cbBaudRate.Size = new System.Drawing.Size(125, 21);
        // 
        // lbModule
        // 
        this.lbModule.AutoSize = true;
        this.lbModule.Location = new System.Drawing.Point(16, 162);
        this.lbModule.Name = "lbModule";
        this.lbModule.Text = "Jalvemex Module";
        // 
        // tbModuleType
        // 
        this.tbModuleType.Location = new System.Drawing.Point(16, 180);
        this.tbModuleType.Name = "tbModuleType";
        this.tbModuleType.ReadOnly = true;
        this.tbModuleType.Size = new System.Drawing.Size(190, 20);
        // 
        // btnChangeProd
        // 
        this.btnChangeProd.Location = new System.Drawing.Point(214, 179);
        this.btnChangeProd.Name = "btnChangeProd";
        this.btnChangeProd.Size = new System.Drawing.Size(62, 23);
        this.btnChangeProd.Text = "Change";
        this.btnChangeProd.Click += new System.EventHandler(this.btnChangeProd_Click);
        this.btnChangeProd.UseVisualStyleBackColor = true;
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(120, 220);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.Text = "Cancel";
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnRun
        // 
        this.btnRun.Location = new System.Drawing.Point(201, 220);
        this.btnRun.Name = "btnRun";
        this.btnRun.Size = new System.Drawing.Size(75, 23);
        this.btnRun.Text = "Run";
        this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
        this.btnRun.UseVisualStyleBackColor = true;
        // 
        // SessionSelWnd
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(294, 258);
        this.Controls.Add(this.btnRun);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnChangeProd);
        this.Controls.Add(this.tbModuleType);
        this.Controls.Add(this.lbModule);
        this.Controls.Add(this.cbBaudRate);
        this.Controls.Add(this.lbBaudRate);
        this.Controls.Add(this.cbCOMPort);
        this.Controls.Add(this.lbComPort);
        this.Controls.Add(this.tbxDescription);
        this.Controls.Add(this.lbDescription);
        this.Controls.Add(this.btnNewSession);
        this.Controls.Add(this.cbSession);
        this.Controls.Add(this.lbSession);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.Name = "SessionSelWnd";
        this.Text = "Sessions";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SessionSelWnd_FormClosing);
        this.Load += new System.EventHandler(this.SessionSelWnd_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label lbSession;
    private System.Windows.Forms.ComboBox cbSession;
    private System.Windows.Forms.Button btnNewSession;
    private System.Windows.Forms.Label lbDescription;
    private System.Windows.Forms.TextBox tbxDescription;
    private System.Windows.Forms.Label lbComPort;
    private System.Windows.Forms.ComboBox cbCOMPort;
    private System.Windows.Forms.Label lbBaudRate;
    private System.Windows.Forms.ComboBox cbBaudRate;
    private System.Windows.Forms.Label lbModule;
    private System.Windows.Forms.TextBox tbModuleType;
    private System.Windows.Forms.Button btnChangeProd;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnRun;
}
}
