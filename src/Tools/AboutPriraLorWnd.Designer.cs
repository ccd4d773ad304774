namespace PriraLor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

partial class AboutPriraLorWnd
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
        this.lbNameVersion = new System.Windows.Forms.Label();
        this.lbDescription = new System.Windows.Forms.Label();
        this.btnOK = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lbNameVersion
        // 
        this.lbNameVersion.AutoSize = true;
        this.lbNameVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
        this.lbNameVersion.Location = new System.Drawing.Point(20, 20);
        this.lbNameVersion.Name = "lbNameVersion";
        this.lbNameVersion.Text = "PriraLor";
        // 
        // lbDescription
        // 
        this.lbDescription.AutoSize = true;
        this.lbDescription.Location = new System.Drawing.Point(22, 52);
        this.lbDescription.Name = "lbDescription";
        this.lbDescription.Text = "GNSS receiver monitor";
        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(177, 82);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.Text = "OK";
        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // AboutPriraLorWnd
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(264, 117);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.lbDescription);
        this.Controls.Add(this.lbNameVersion);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Name = "AboutPriraLorWnd";
        this.Text = "About PriraLor";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AboutPriraLorWnd_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label lbNameVersion;
    private System.Windows.Forms.Label lbDescription;
    private System.Windows.Forms.Button btnOK;
}
}
