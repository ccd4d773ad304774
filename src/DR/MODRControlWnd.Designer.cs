namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    partial class MODRControlWnd
    {
        /// <summary>   Required designer variable.   </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>   Clean up any resources being used.   </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>   Initialises the component.   </summary>
        private void InitializeComponent()
        {
            this.dgMODRCal = new System.Windows.Forms.DataGridView();
            this.dgMODRStatus = new System.Windows.Forms.DataGridView();
            this.dgMODRImu1T = new System.Windows.Forms.DataGridView();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnImu1TView = new System.Windows.Forms.Button();
            this.btnImuRawView = new System.Windows.Forms.Button();
            this.txbCommand = new System.Windows.Forms.TextBox();
            this.btnSendCmd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgMODRCal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMODRStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMODRImu1T)).BeginInit();
            this.SuspendLayout();
            // 
            // dgMODRCal
            // 
            this.dgMODRCal.AllowUserToAddRows = false;
            this.dgMODRCal.AllowUserToDeleteRows = false;
            this.dgMODRCal.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgMODRCal.Columns.Add("CalName", "Calibration");
            this.dgMODRCal.Columns.Add("CalValue", "Value");
            this.dgMODRCal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMODRCal.Location = new System.Drawing.Point(8, 8);
            this.dgMODRCal.Name = "dgMODRCal";
            this.dgMODRCal.ReadOnly = true;
            this.dgMODRCal.RowHeadersVisible = false;
            this.dgMODRCal.Size = new System.Drawing.Size(240, 160);
            this.dgMODRCal.TabIndex = 0;
            // 
            // dgMODRStatus
            // 
            this.dgMODRStatus.AllowUserToAddRows = false;
            this.dgMODRStatus.AllowUserToDeleteRows = false;
            this.dgMODRStatus.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgMODRStatus.Columns.Add("StsName", "Status");
            this.dgMODRStatus.Columns.Add("StsValue", "Value");
            this.dgMODRStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMODRStatus.Location = new System.Drawing.Point(8, 176);
            this.dgMODRStatus.Name = "dgMODRStatus";
            this.dgMODRStatus.ReadOnly = true;
            this.dgMODRStatus.RowHeadersVisible = false;
            this.dgMODRStatus.Size = new System.Drawing.Size(240, 136);
            this.dgMODRStatus.TabIndex = 1;
            // 
            // dgMODRImu1T
            // 
            this.dgMODRImu1T.AllowUserToAddRows = false;
            this.dgMODRImu1T.AllowUserToDeleteRows = false;
            this.dgMODRImu1T.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgMODRImu1T.Columns.Add("Imu1TName", "IMU1T");
            this.dgMODRImu1T.Columns.Add("Imu1TValue", "Value");
            this.dgMODRImu1T.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMODRImu1T.Location = new System.Drawing.Point(256, 8);
            this.dgMODRImu1T.Name = "dgMODRImu1T";
            this.dgMODRImu1T.ReadOnly = true;
            this.dgMODRImu1T.RowHeadersVisible = false;
            this.dgMODRImu1T.Size = new System.Drawing.Size(260, 304);
            this.dgMODRImu1T.TabIndex = 2;
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(8, 320);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(164, 26);
            this.btnSetup.TabIndex = 3;
            this.btnSetup.Text = "MO-DR Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnImu1TView
            // 
            this.btnImu1TView.Location = new System.Drawing.Point(180, 320);
            this.btnImu1TView.Name = "btnImu1TView";
            this.btnImu1TView.Size = new System.Drawing.Size(164, 26);
            this.btnImu1TView.TabIndex = 4;
            this.btnImu1TView.Text = "IMU1T Data View";
            this.btnImu1TView.UseVisualStyleBackColor = true;
            this.btnImu1TView.Click += new System.EventHandler(this.btnImu1TView_Click);
            // 
            // btnImuRawView
            // 
            this.btnImuRawView.Location = new System.Drawing.Point(352, 320);
            this.btnImuRawView.Name = "btnImuRawView";
            this.btnImuRawView.Size = new System.Drawing.Size(164, 26);
            this.btnImuRawView.TabIndex = 5;
            this.btnImuRawView.Text = "IMU Raw Data View";
            this.btnImuRawView.UseVisualStyleBackColor = true;
            this.btnImuRawView.Click += new System.EventHandler(this.btnImuRawView_Click);
            // 
            // txbCommand
            // 
            this.txbCommand.Location = new System.Drawing.Point(8, 356);
            this.txbCommand.Name = "txbCommand";
            this.txbCommand.Size = new System.Drawing.Size(420, 20);
            this.txbCommand.TabIndex = 6;
            // 
            // btnSendCmd
            // 
            this.btnSendCmd.Location = new System.Drawing.Point(436, 354);
            this.btnSendCmd.Name = "btnSendCmd";
            this.btnSendCmd.Size = new System.Drawing.Size(80, 24);
            this.btnSendCmd.TabIndex = 7;
            this.btnSendCmd.Text = "Send";
            this.btnSendCmd.UseVisualStyleBackColor = true;
            this.btnSendCmd.Click += new System.EventHandler(this.btnSendCmd_Click);
            // 
            // MODRControlWnd
            // 
            this.AcceptButton = this.btnSendCmd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 386);
            this.Controls.Add(this.btnSendCmd);
            this.Controls.Add(this.txbCommand);
            this.Controls.Add(this.btnImuRawView);
            this.Controls.Add(this.btnImu1TView);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.dgMODRImu1T);
            this.Controls.Add(this.dgMODRStatus);
            this.Controls.Add(this.dgMODRCal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MODRControlWnd";
            this.Text = "MO-DR Control Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MODRControlWnd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgMODRCal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMODRStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMODRImu1T)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        System.Windows.Forms.DataGridView dgMODRCal;
        System.Windows.Forms.DataGridView dgMODRStatus;
        System.Windows.Forms.DataGridView dgMODRImu1T;
        System.Windows.Forms.Button btnSetup;
        System.Windows.Forms.Button btnImu1TView;
        System.Windows.Forms.Button btnImuRawView;
        System.Windows.Forms.TextBox txbCommand;
        System.Windows.Forms.Button btnSendCmd;
    }
}
