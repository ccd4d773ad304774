namespace PriraLor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

partial class MTKHostMgrWnd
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
        this.grpEpoFile = new System.Windows.Forms.GroupBox();
        this.tbxEpoFile = new System.Windows.Forms.TextBox();
        this.btnEpoBrowse = new System.Windows.Forms.Button();
        this.grpAiding = new System.Windows.Forms.GroupBox();
        this.lbRefLat = new System.Windows.Forms.Label();
        this.tbxRefLat = new System.Windows.Forms.TextBox();
        this.lbRefLon = new System.Windows.Forms.Label();
        this.tbxRefLon = new System.Windows.Forms.TextBox();
        this.lbRefAlt = new System.Windows.Forms.Label();
        this.tbxRefAlt = new System.Windows.Forms.TextBox();
        this.btnTimeAiding = new System.Windows.Forms.Button();
        this.btnPosAiding = new System.Windows.Forms.Button();
        this.btnHostEPOAiding = new System.Windows.Forms.Button();
        this.btnAbort = new System.Windows.Forms.Button();
        this.lbProtocol = new System.Windows.Forms.Label();
        this.pbEpoProgress = new System.Windows.Forms.ProgressBar();
        this.grpEpoStatus = new System.Windows.Forms.GroupBox();
        this.lbEpoSets = new System.Windows.Forms.Label();
        this.lbEpoStart = new System.Windows.Forms.Label();
        this.lbEpoEnd = new System.Windows.Forms.Label();
        this.lbEpoValid = new System.Windows.Forms.Label();
        this.btnQueryEpo = new System.Windows.Forms.Button();
        this.btnClearEpo = new System.Windows.Forms.Button();
        this.tbxMessages = new System.Windows.Forms.TextBox();
        this.grpEpoFile.SuspendLayout();
        this.grpAiding.SuspendLayout();
        this.grpEpoStatus.SuspendLayout();
        this.SuspendLayout();
        // 
        // grpEpoFile
        // 
        this.grpEpoFile.Controls.Add(this.tbxEpoFile);
        this.grpEpoFile.Controls.Add(this.btnEpoBrowse);
        this.grpEpoFile.Location = new System.Drawing.Point(12, 6);
        this.grpEpoFile.Name = "grpEpoFile";
        this.grpEpoFile.Size = new System.Drawing.Size(530, 50);
        this.grpEpoFile.Text = "EPO File";
        // 
        // tbxEpoFile
        // 
        this.tbxEpoFile.Location = new System.Drawing.Point(10, 19);
        this.tbxEpoFile.Name = "tbxEpoFile";
        this.tbxEpoFile.ReadOnly = true;
        this.tbxEpoFile.Size = new System.Drawing.Size(420, 20);
        // 
        // btnEpoBrowse
        // 
        this.btnEpoBrowse.Location = new System.Drawing.Point(440, 17);
        this.btnEpoBrowse.Name = "btnEpoBrowse";
        this.btnEpoBrowse.Size = new System.Drawing.Size(75, 23);
        this.btnEpoBrowse.Text = "Browse";
        this.btnEpoBrowse.Click += new System.EventHandler(this.btnEpoBrowse_Click);
        this.btnEpoBrowse.UseVisualStyleBackColor = true;
        // 
        // grpAiding
        // 
        this.grpAiding.Controls.Add(this.lbRefLat);
        this.grpAiding.Controls.Add(this.tbxRefLat);
        this.grpAiding.Controls.Add(this.lbRefLon);
        this.grpAiding.Controls.Add(this.tbxRefLon);
        this.grpAiding.Controls.Add(this.lbRefAlt);
        this.grpAiding.Controls.Add(this.tbxRefAlt);
        this.grpAiding.Controls.Add(this.btnTimeAiding);
        this.grpAiding.Controls.Add(this.btnPosAiding);
        this.grpAiding.Controls.Add(this.btnHostEPOAiding);
        this.grpAiding.Controls.Add(this.btnAbort);
        this.grpAiding.Controls.Add(this.lbProtocol);
        this.grpAiding.Controls.Add(this.pbEpoProgress);
        this.grpAiding.Location = new System.Drawing.Point(12, 62);
        this.grpAiding.Name = "grpAiding";
        this.grpAiding.Size = new System.Drawing.Size(530, 112);
        this.grpAiding.Text = "Host Aiding";
        // 
        // lbRefLat
        // 
        this.lbRefLat.AutoSize = true;
        this.lbRefLat.Location = new System.Drawing.Point(8, 22);
        this.lbRefLat.Name = "lbRefLat";
        this.lbRefLat.Text = "Latitude";
        // 
        // tbxRefLat
        // 
        this.tbxRefLat.Location = new System.Drawing.Point(62, 19);
        this.tbxRefLat.Name = "tbxRefLat";
        this.tbxRefLat.Size = new System.Drawing.Size(95, 20);
        // 
        // lbRefLon
        // 
        this.lbRefLon.AutoSize = true;
        this.lbRefLon.Location = new System.Drawing.Point(170, 22);
        this.lbRefLon.Name = "lbRefLon";
        this.lbRefLon.Text = "Longitude";
        // 
        // tbxRefLon
        // 
        this.tbxRefLon.Location = new System.Drawing.Point(230, 19);
        this.tbxRefLon.Name = "tbxRefLon";
        this.tbxRefLon.Size = new System.Drawing.Size(95, 20);
        // 
        // lbRefAlt
        // 
        this.lbRefAlt.AutoSize = true;
        this.lbRefAlt.Location = new System.Drawing.Point(338, 22);
        this.lbRefAlt.Name = "lbRefAlt";
        this.lbRefAlt.Text = "Altitude (m)";
        // 
        // tbxRefAlt
        // 
        this.tbxRefAlt.Location = new System.Drawing.Point(410, 19);
        this.tbxRefAlt.Name = "tbxRefAlt";
        this.tbxRefAlt.Size = new System.Drawing.Size(70, 20);
        // 
        // btnTimeAiding
        // 
        this.btnTimeAiding.Location = new System.Drawing.Point(10, 48);
        this.btnTimeAiding.Name = "btnTimeAiding";
        this.btnTimeAiding.Size = new System.Drawing.Size(95, 23);
        this.btnTimeAiding.Text = "Time Aiding";
        this.btnTimeAiding.Click += new System.EventHandler(this.btnTimeAiding_Click);
        this.btnTimeAiding.UseVisualStyleBackColor = true;
        // 
        // btnPosAiding
        // 
        this.btnPosAiding.Location = new System.Drawing.Point(110, 48);
        this.btnPosAiding.Name = "btnPosAiding";
        this.btnPosAiding.Size = new System.Drawing.Size(95, 23);
        this.btnPosAiding.Text = "Position Aiding";
        this.btnPosAiding.Click += new System.EventHandler(this.btnPosAiding_Click);
        this.btnPosAiding.UseVisualStyleBackColor = true;
        // 
        // btnHostEPOAiding
        // 
        this.btnHostEPOAiding.Location = new System.Drawing.Point(210, 48);
        this.btnHostEPOAiding.Name = "btnHostEPOAiding";
        this.btnHostEPOAiding.Size = new System.Drawing.Size(95, 23);
        this.btnHostEPOAiding.Text = "EPO Aiding";
        this.btnHostEPOAiding.Click += new System.EventHandler(this.btnHostEPOAiding_Click);
        this.btnHostEPOAiding.UseVisualStyleBackColor = true;
        // 
        // btnAbort
        // 
        this.btnAbort.Location = new System.Drawing.Point(310, 48);
        this.btnAbort.Name = "btnAbort";
        this.btnAbort.Size = new System.Drawing.Size(60, 23);
        this.btnAbort.Text = "Abort";
        this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
        this.btnAbort.UseVisualStyleBackColor = true;
        // 
        // lbProtocol
        // 
        this.lbProtocol.AutoSize = true;
        this.lbProtocol.Location = new System.Drawing.Point(385, 53);
        this.lbProtocol.Name = "lbProtocol";
        this.lbProtocol.Text = "Protocol: PMTK";
        // 
        // pbEpoProgress
        // 
        this.pbEpoProgress.Location = new System.Drawing.Point(10, 80);
        this.pbEpoProgress.Name = "pbEpoProgress";
        this.pbEpoProgress.Size = new System.Drawing.Size(505, 18);
        this.pbEpoProgress.Step = 1;
        // 
        // grpEpoStatus
        // 
        this.grpEpoStatus.Controls.Add(this.lbEpoSets);
        this.grpEpoStatus.Controls.Add(this.lbEpoStart);
        this.grpEpoStatus.Controls.Add(this.lbEpoEnd);
        this.grpEpoStatus.Controls.Add(this.lbEpoValid);
        this.grpEpoStatus.Controls.Add(this.btnQueryEpo);
        this.grpEpoStatus.Controls.Add(this.btnClearEpo);
        this.grpEpoStatus.Location = new System.Drawing.Point(12, 180);
        this.grpEpoStatus.Name = "grpEpoStatus";
        this.grpEpoStatus.Size = new System.Drawing.Size(530, 84);
        this.grpEpoStatus.Text = "EPO Status";
        // 
        // lbEpoSets
        // 
        this.lbEpoSets.AutoSize = true;
        this.lbEpoSets.Location = new System.Drawing.Point(8, 20);
        this.lbEpoSets.Name = "lbEpoSets";
        this.lbEpoSets.Text = "EPO sets: -";
        // 
        // lbEpoStart
        // 
        this.lbEpoStart.AutoSize = true;
        this.lbEpoStart.Location = new System.Drawing.Point(8, 40);
        this.lbEpoStart.Name = "lbEpoStart";
        this.lbEpoStart.Text = "Start: -";
        // 
        // lbEpoEnd
        // 
        this.lbEpoEnd.AutoSize = true;
        this.lbEpoEnd.Location = new System.Drawing.Point(210, 40);
        this.lbEpoEnd.Name = "lbEpoEnd";
        this.lbEpoEnd.Text = "End: -";
        // 
        // lbEpoValid
        // 
        this.lbEpoValid.AutoSize = true;
        this.lbEpoValid.Location = new System.Drawing.Point(8, 60);
        this.lbEpoValid.Name = "lbEpoValid";
        this.lbEpoValid.Text = "Valid: -";
        // 
        // btnQueryEpo
        // 
        this.btnQueryEpo.Location = new System.Drawing.Point(440, 15);
        this.btnQueryEpo.Name = "btnQueryEpo";
        this.btnQueryEpo.Size = new System.Drawing.Size(75, 23);
        this.btnQueryEpo.Text = "Query EPO";
        this.btnQueryEpo.Click += new System.EventHandler(this.btnQueryEpo_Click);
        this.btnQueryEpo.UseVisualStyleBackColor = true;
        // 
        // btnClearEpo
        // 
        this.btnClearEpo.Location = new System.Drawing.Point(440, 46);
        this.btnClearEpo.Name = "btnClearEpo";
        this.btnClearEpo.Size = new System.Drawing.Size(75, 23);
        this.btnClearEpo.Text = "Clear EPO";
        this.btnClearEpo.Click += new System.EventHandler(this.btnClearEpo_Click);
        this.btnClearEpo.UseVisualStyleBackColor = true;
        // 
        // tbxMessages
        // 
        this.tbxMessages.Location = new System.Drawing.Point(12, 272);
        this.tbxMessages.Name = "tbxMessages";
        this.tbxMessages.Multiline = true;
        this.tbxMessages.ReadOnly = true;
        this.tbxMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbxMessages.Size = new System.Drawing.Size(530, 186);
        // 
        // MTKHostMgrWnd
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(554, 470);
        this.Controls.Add(this.tbxMessages);
        this.Controls.Add(this.grpEpoStatus);
        this.Controls.Add(this.grpAiding);
        this.Controls.Add(this.grpEpoFile);
        this.Name = "MTKHostMgrWnd";
        this.Text = "EPO Host Manager";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MTKHostMgrWnd_FormClosing);
        this.Load += new System.EventHandler(this.MTKHostMgrWnd_Load);
        this.grpEpoFile.ResumeLayout(false);
        this.grpEpoFile.PerformLayout();
        this.grpAiding.ResumeLayout(false);
        this.grpAiding.PerformLayout();
        this.grpEpoStatus.ResumeLayout(false);
        this.grpEpoStatus.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.GroupBox grpEpoFile;
    private System.Windows.Forms.TextBox tbxEpoFile;
    private System.Windows.Forms.Button btnEpoBrowse;
    private System.Windows.Forms.GroupBox grpAiding;
    private System.Windows.Forms.Label lbRefLat;
    private System.Windows.Forms.TextBox tbxRefLat;
    private System.Windows.Forms.Label lbRefLon;
    private System.Windows.Forms.TextBox tbxRefLon;
    private System.Windows.Forms.Label lbRefAlt;
    private System.Windows.Forms.TextBox tbxRefAlt;
    private System.Windows.Forms.Button btnTimeAiding;
    private System.Windows.Forms.Button btnPosAiding;
    private System.Windows.Forms.Button btnHostEPOAiding;
    private System.Windows.Forms.Button btnAbort;
    private System.Windows.Forms.Label lbProtocol;
    private System.Windows.Forms.ProgressBar pbEpoProgress;
    private System.Windows.Forms.GroupBox grpEpoStatus;
    private System.Windows.Forms.Label lbEpoSets;
    private System.Windows.Forms.Label lbEpoStart;
    private System.Windows.Forms.Label lbEpoEnd;
    private System.Windows.Forms.Label lbEpoValid;
    private System.Windows.Forms.Button btnQueryEpo;
    private System.Windows.Forms.Button btnClearEpo;
    private System.Windows.Forms.TextBox tbxMessages;
}
}
