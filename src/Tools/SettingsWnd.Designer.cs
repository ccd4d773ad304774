namespace PriraLor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

partial class SettingsWnd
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
        this.chbDisAutoBaud = new System.Windows.Forms.CheckBox();
        this.chbDisMtkEASY = new System.Windows.Forms.CheckBox();
        this.btnClose = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // chbDisAutoBaud
        // 
        this.chbDisAutoBaud.AutoSize = true;
        this.chbDisAutoBaud.Location = new System.Drawing.Point(16, 16);
        this.chbDisAutoBaud.Name = "chbDisAutoBaud";
        this.chbDisAutoBaud.Text = "Disable automatic PC baud rate change after a baud rate command";
        this.chbDisAutoBaud.CheckedChanged += new System.EventHandler(this.chbDisAutoBaud_CheckedChanged);
        this.chbDisAutoBaud.UseVisualStyleBackColor = true;
        // 
        // chbDisMtkEASY
        // 
        this.chbDisMtkEASY.AutoSize = true;
        this.chbDisMtkEASY.Location = new System.Drawing.Point(16, 42);
        this.chbDisMtkEASY.Name = "chbDisMtkEASY";
        this.chbDisMtkEASY.Text = "Disable MTK EASY when the receiver boots ($PMTK869,1,0)";
        this.chbDisMtkEASY.CheckedChanged += new System.EventHandler(this.chbDisMtkEASY_CheckedChanged);
        this.chbDisMtkEASY.UseVisualStyleBackColor = true;
        // 
        // btnClose
        // 
        this.btnClose.Location = new System.Drawing.Point(310, 74);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.Text = "Close";
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        this.btnClose.UseVisualStyleBackColor = true;
        // 
        // SettingsWnd
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(400, 108);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.chbDisMtkEASY);
        this.Controls.Add(this.chbDisAutoBaud);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.Name = "SettingsWnd";
        this.Text = "Special Settings";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsWnd_FormClosing);
        this.Load += new System.EventHandler(this.SettingsWnd_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.CheckBox chbDisAutoBaud;
    private System.Windows.Forms.CheckBox chbDisMtkEASY;
    private System.Windows.Forms.Button btnClose;
}
}
