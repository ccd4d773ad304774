namespace PriraLor
{
    partial class LoopItWnd
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTestMode = new System.Windows.Forms.Label();
            this.cbxTestMode = new System.Windows.Forms.ComboBox();
            this.lblResetType = new System.Windows.Forms.Label();
            this.cbxResetType = new System.Windows.Forms.ComboBox();
            this.lblLoopCount = new System.Windows.Forms.Label();
            this.nudLoopCount = new System.Windows.Forms.NumericUpDown();
            this.lblSigMuteSec = new System.Windows.Forms.Label();
            this.nudSigMuteSec = new System.Windows.Forms.NumericUpDown();
            this.lblStartPwr = new System.Windows.Forms.Label();
            this.nudStartPwr = new System.Windows.Forms.NumericUpDown();
            this.lblStopPwr = new System.Windows.Forms.Label();
            this.nudStopPwr = new System.Windows.Forms.NumericUpDown();
            this.lblPwrStep = new System.Windows.Forms.Label();
            this.cbxPwrStep = new System.Windows.Forms.ComboBox();
            this.lblSimPCName = new System.Windows.Forms.Label();
            this.tbxSimPCName = new System.Windows.Forms.TextBox();
            this.lblScnFile = new System.Windows.Forms.Label();
            this.tbxScnFile = new System.Windows.Forms.TextBox();
            this.btnScnFile = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblLoopStatus = new System.Windows.Forms.Label();
            this.lblPwrLevel = new System.Windows.Forms.Label();
            this.lblProgSec = new System.Windows.Forms.Label();
            this.lblDelaySec = new System.Windows.Forms.Label();
            this.lbCmds = new System.Windows.Forms.ListBox();
            this.progTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudLoopCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSigMuteSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartPwr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopPwr)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTestMode
            // 
            this.lblTestMode.AutoSize = true;
            this.lblTestMode.Location = new System.Drawing.Point(12, 15);
            this.lblTestMode.Name = "lblTestMode";
            this.lblTestMode.Size = new System.Drawing.Size(90, 13);
            this.lblTestMode.TabIndex = 0;
            this.lblTestMode.Text = "Test Mode:";
            // 
            // cbxTestMode
            // 
            this.cbxTestMode.Location = new System.Drawing.Point(110, 12);
            this.cbxTestMode.Name = "cbxTestMode";
            this.cbxTestMode.Size = new System.Drawing.Size(250, 21);
            this.cbxTestMode.TabIndex = 1;
            this.cbxTestMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblResetType
            // 
            this.lblResetType.AutoSize = true;
            this.lblResetType.Location = new System.Drawing.Point(12, 42);
            this.lblResetType.Name = "lblResetType";
            this.lblResetType.Size = new System.Drawing.Size(90, 13);
            this.lblResetType.TabIndex = 2;
            this.lblResetType.Text = "Reset Type:";
            // 
            // cbxResetType
            // 
            this.cbxResetType.Location = new System.Drawing.Point(110, 39);
            this.cbxResetType.Name = "cbxResetType";
            this.cbxResetType.Size = new System.Drawing.Size(130, 21);
            this.cbxResetType.TabIndex = 3;
            this.cbxResetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblLoopCount
            // 
            this.lblLoopCount.AutoSize = true;
            this.lblLoopCount.Location = new System.Drawing.Point(12, 69);
            this.lblLoopCount.Name = "lblLoopCount";
            this.lblLoopCount.Size = new System.Drawing.Size(90, 13);
            this.lblLoopCount.TabIndex = 4;
            this.lblLoopCount.Text = "Loop Count:";
            // 
            // nudLoopCount
            // 
            this.nudLoopCount.Location = new System.Drawing.Point(110, 66);
            this.nudLoopCount.Name = "nudLoopCount";
            this.nudLoopCount.Size = new System.Drawing.Size(80, 20);
            this.nudLoopCount.TabIndex = 5;
            this.nudLoopCount.DecimalPlaces = 0;
            this.nudLoopCount.Increment = 1M;
            this.nudLoopCount.Minimum = 1M;
            this.nudLoopCount.Maximum = 10000M;
            this.nudLoopCount.Value = 10M;
            // 
            // lblSigMuteSec
            // 
            this.lblSigMuteSec.AutoSize = true;
            this.lblSigMuteSec.Location = new System.Drawing.Point(200, 69);
            this.lblSigMuteSec.Name = "lblSigMuteSec";
            this.lblSigMuteSec.Size = new System.Drawing.Size(90, 13);
            this.lblSigMuteSec.TabIndex = 6;
            this.lblSigMuteSec.Text = "Mute Seconds:";
            // 
            // nudSigMuteSec
            // 
            this.nudSigMuteSec.Location = new System.Drawing.Point(290, 66);
            this.nudSigMuteSec.Name = "nudSigMuteSec";
            this.nudSigMuteSec.Size = new System.Drawing.Size(70, 20);
            this.nudSigMuteSec.TabIndex = 7;
            this.nudSigMuteSec.DecimalPlaces = 0;
            this.nudSigMuteSec.Increment = 1M;
            this.nudSigMuteSec.Minimum = 1M;
            this.nudSigMuteSec.Maximum = 3600M;
            this.nudSigMuteSec.Value = 30M;
            // 
            // lblStartPwr
            // 
            this.lblStartPwr.AutoSize = true;
            this.lblStartPwr.Location = new System.Drawing.Point(12, 96);
            this.lblStartPwr.Name = "lblStartPwr";
            this.lblStartPwr.Size = new System.Drawing.Size(90, 13);
            this.lblStartPwr.TabIndex = 8;
            this.lblStartPwr.Text = "Start (dBm):";
            // 
            // nudStartPwr
            // 
            this.nudStartPwr.Location = new System.Drawing.Point(110, 93);
            this.nudStartPwr.Name = "nudStartPwr";
            this.nudStartPwr.Size = new System.Drawing.Size(80, 20);
            this.nudStartPwr.TabIndex = 9;
            this.nudStartPwr.DecimalPlaces = 1;
            this.nudStartPwr.Increment = 0.5M;
            this.nudStartPwr.Minimum = -200M;
            this.nudStartPwr.Maximum = 0M;
            this.nudStartPwr.Value = -130M;
            // 
            // lblStopPwr
            // 
            this.lblStopPwr.AutoSize = true;
            this.lblStopPwr.Location = new System.Drawing.Point(200, 96);
            this.lblStopPwr.Name = "lblStopPwr";
            this.lblStopPwr.Size = new System.Drawing.Size(90, 13);
            this.lblStopPwr.TabIndex = 10;
            this.lblStopPwr.Text = "Stop (dBm):";
            // 
            // nudStopPwr
            // 
            this.nudStopPwr.Location = new System.Drawing.Point(290, 93);
            this.nudStopPwr.Name = "nudStopPwr";
            this.nudStopPwr.Size = new System.Drawing.Size(70, 20);
            this.nudStopPwr.TabIndex = 11;
            this.nudStopPwr.DecimalPlaces = 1;
            this.nudStopPwr.Increment = 0.5M;
            this.nudStopPwr.Minimum = -200M;
            this.nudStopPwr.Maximum = 0M;
            this.nudStopPwr.Value = -150M;
            // 
            // lblPwrStep
            // 
            this.lblPwrStep.AutoSize = true;
            this.lblPwrStep.Location = new System.Drawing.Point(12, 123);
            this.lblPwrStep.Name = "lblPwrStep";
            this.lblPwrStep.Size = new System.Drawing.Size(90, 13);
            this.lblPwrStep.TabIndex = 12;
            this.lblPwrStep.Text = "Step Size:";
            // 
            // cbxPwrStep
            // 
            this.cbxPwrStep.Location = new System.Drawing.Point(110, 120);
            this.cbxPwrStep.Name = "cbxPwrStep";
            this.cbxPwrStep.Size = new System.Drawing.Size(80, 21);
            this.cbxPwrStep.TabIndex = 13;
            this.cbxPwrStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblSimPCName
            // 
            this.lblSimPCName.AutoSize = true;
            this.lblSimPCName.Location = new System.Drawing.Point(12, 150);
            this.lblSimPCName.Name = "lblSimPCName";
            this.lblSimPCName.Size = new System.Drawing.Size(90, 13);
            this.lblSimPCName.TabIndex = 14;
            this.lblSimPCName.Text = "Simulator PC:";
            // 
            // tbxSimPCName
            // 
            this.tbxSimPCName.Location = new System.Drawing.Point(110, 147);
            this.tbxSimPCName.Name = "tbxSimPCName";
            this.tbxSimPCName.Size = new System.Drawing.Size(250, 20);
            this.tbxSimPCName.TabIndex = 15;
            // 
            // lblScnFile
            // 
            this.lblScnFile.AutoSize = true;
            this.lblScnFile.Location = new System.Drawing.Point(12, 177);
            this.lblScnFile.Name = "lblScnFile";
            this.lblScnFile.Size = new System.Drawing.Size(90, 13);
            this.lblScnFile.TabIndex = 16;
            this.lblScnFile.Text = "Scenario:";
            // 
            // tbxScnFile
            // 
            this.tbxScnFile.Location = new System.Drawing.Point(110, 174);
            this.tbxScnFile.Name = "tbxScnFile";
            this.tbxScnFile.Size = new System.Drawing.Size(220, 20);
            this.tbxScnFile.TabIndex = 17;
            this.tbxScnFile.ReadOnly = true;
            // 
            // btnScnFile
            // 
            this.btnScnFile.Location = new System.Drawing.Point(334, 173);
            this.btnScnFile.Name = "btnScnFile";
            this.btnScnFile.Size = new System.Drawing.Size(26, 22);
            this.btnScnFile.TabIndex = 18;
            this.btnScnFile.Text = "...";
            this.btnScnFile.UseVisualStyleBackColor = true;
            this.btnScnFile.Click += new System.EventHandler(this.btnScnFile_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(110, 203);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 25);
            this.btnStart.TabIndex = 19;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(200, 203);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 25);
            this.btnStop.TabIndex = 20;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnStop.Enabled = false;
            // 
            // lblLoopStatus
            // 
            this.lblLoopStatus.Location = new System.Drawing.Point(12, 238);
            this.lblLoopStatus.Name = "lblLoopStatus";
            this.lblLoopStatus.Size = new System.Drawing.Size(120, 13);
            this.lblLoopStatus.TabIndex = 21;
            this.lblLoopStatus.Text = "Loop: 0 / 0";
            // 
            // lblPwrLevel
            // 
            this.lblPwrLevel.AutoSize = true;
            this.lblPwrLevel.Location = new System.Drawing.Point(140, 238);
            this.lblPwrLevel.Name = "lblPwrLevel";
            this.lblPwrLevel.Size = new System.Drawing.Size(120, 13);
            this.lblPwrLevel.TabIndex = 22;
            this.lblPwrLevel.Text = "Signal:";
            // 
            // lblProgSec
            // 
            this.lblProgSec.Location = new System.Drawing.Point(270, 238);
            this.lblProgSec.Name = "lblProgSec";
            this.lblProgSec.Size = new System.Drawing.Size(90, 13);
            this.lblProgSec.TabIndex = 23;
            this.lblProgSec.Text = "Sec: 0";
            // 
            // lblDelaySec
            // 
            this.lblDelaySec.Location = new System.Drawing.Point(12, 258);
            this.lblDelaySec.Name = "lblDelaySec";
            this.lblDelaySec.Size = new System.Drawing.Size(348, 13);
            this.lblDelaySec.TabIndex = 24;
            this.lblDelaySec.Text = "";
            // 
            // lbCmds
            // 
            this.lbCmds.Location = new System.Drawing.Point(12, 278);
            this.lbCmds.Name = "lbCmds";
            this.lbCmds.Size = new System.Drawing.Size(348, 160);
            this.lbCmds.TabIndex = 25;
            this.lbCmds.FormattingEnabled = true;
            this.lbCmds.HorizontalScrollbar = true;
            this.lbCmds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // progTimer
            // 
            this.progTimer.Interval = 1000;
            this.progTimer.Tick += new System.EventHandler(this.progTimer_Tick);
            // 
            // LoopItWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 450);
            this.Controls.Add(this.lblTestMode);
            this.Controls.Add(this.cbxTestMode);
            this.Controls.Add(this.lblResetType);
            this.Controls.Add(this.cbxResetType);
            this.Controls.Add(this.lblLoopCount);
            this.Controls.Add(this.nudLoopCount);
            this.Controls.Add(this.lblSigMuteSec);
            this.Controls.Add(this.nudSigMuteSec);
            this.Controls.Add(this.lblStartPwr);
            this.Controls.Add(this.nudStartPwr);
            this.Controls.Add(this.lblStopPwr);
            this.Controls.Add(this.nudStopPwr);
            this.Controls.Add(this.lblPwrStep);
            this.Controls.Add(this.cbxPwrStep);
            this.Controls.Add(this.lblSimPCName);
            this.Controls.Add(this.tbxSimPCName);
            this.Controls.Add(this.lblScnFile);
            this.Controls.Add(this.tbxScnFile);
            this.Controls.Add(this.btnScnFile);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblLoopStatus);
            this.Controls.Add(this.lblPwrLevel);
            this.Controls.Add(this.lblProgSec);
            this.Controls.Add(this.lblDelaySec);
            this.Controls.Add(this.lbCmds);
            this.MinimumSize = new System.Drawing.Size(388, 300);
            this.Name = "LoopItWnd";
            this.Text = "LoopIt! Test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoopItWnd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudLoopCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSigMuteSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartPwr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopPwr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblTestMode;
        private System.Windows.Forms.ComboBox cbxTestMode;
        private System.Windows.Forms.Label lblResetType;
        private System.Windows.Forms.ComboBox cbxResetType;
        private System.Windows.Forms.Label lblLoopCount;
        private System.Windows.Forms.NumericUpDown nudLoopCount;
        private System.Windows.Forms.Label lblSigMuteSec;
        private System.Windows.Forms.NumericUpDown nudSigMuteSec;
        private System.Windows.Forms.Label lblStartPwr;
        private System.Windows.Forms.NumericUpDown nudStartPwr;
        private System.Windows.Forms.Label lblStopPwr;
        private System.Windows.Forms.NumericUpDown nudStopPwr;
        private System.Windows.Forms.Label lblPwrStep;
        private System.Windows.Forms.ComboBox cbxPwrStep;
        private System.Windows.Forms.Label lblSimPCName;
        private System.Windows.Forms.TextBox tbxSimPCName;
        private System.Windows.Forms.Label lblScnFile;
        private System.Windows.Forms.TextBox tbxScnFile;
        private System.Windows.Forms.Button btnScnFile;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblLoopStatus;
        private System.Windows.Forms.Label lblPwrLevel;
        private System.Windows.Forms.Label lblProgSec;
        private System.Windows.Forms.Label lblDelaySec;
        private System.Windows.Forms.ListBox lbCmds;
        private System.Windows.Forms.Timer progTimer;
    }
}
