namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    partial class STMDRControlWnd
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
            this.dgDRState = new System.Windows.Forms.DataGridView();
            this.dgDRCal = new System.Windows.Forms.DataGridView();
            this.btnGyroView = new System.Windows.Forms.Button();
            this.btnClearCal = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgDRState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDRCal)).BeginInit();
            this.SuspendLayout();
            // 
            // dgDRState
            // 
            this.dgDRState.AllowUserToAddRows = false;
            this.dgDRState.AllowUserToDeleteRows = false;
            this.dgDRState.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgDRState.Columns.Add("StateName", "DR State / Step");
            this.dgDRState.Columns.Add("StateValue", "Value");
            this.dgDRState.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDRState.Location = new System.Drawing.Point(8, 8);
            this.dgDRState.Name = "dgDRState";
            this.dgDRState.ReadOnly = true;
            this.dgDRState.RowHeadersVisible = false;
            this.dgDRState.Size = new System.Drawing.Size(262, 362);
            this.dgDRState.TabIndex = 0;
            // 
            // dgDRCal
            // 
            this.dgDRCal.AllowUserToAddRows = false;
            this.dgDRCal.AllowUserToDeleteRows = false;
            this.dgDRCal.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgDRCal.Columns.Add("CalName", "Calibration");
            this.dgDRCal.Columns.Add("CalValue", "State");
            this.dgDRCal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDRCal.Location = new System.Drawing.Point(278, 8);
            this.dgDRCal.Name = "dgDRCal";
            this.dgDRCal.ReadOnly = true;
            this.dgDRCal.RowHeadersVisible = false;
            this.dgDRCal.Size = new System.Drawing.Size(212, 118);
            this.dgDRCal.TabIndex = 1;
            // 
            // btnGyroView
            // 
            this.btnGyroView.Location = new System.Drawing.Point(278, 140);
            this.btnGyroView.Name = "btnGyroView";
            this.btnGyroView.Size = new System.Drawing.Size(212, 26);
            this.btnGyroView.TabIndex = 2;
            this.btnGyroView.Text = "Gyro Data View";
            this.btnGyroView.UseVisualStyleBackColor = true;
            this.btnGyroView.Click += new System.EventHandler(this.btnGyroView_Click);
            // 
            // btnClearCal
            // 
            this.btnClearCal.Location = new System.Drawing.Point(278, 174);
            this.btnClearCal.Name = "btnClearCal";
            this.btnClearCal.Size = new System.Drawing.Size(212, 26);
            this.btnClearCal.TabIndex = 3;
            this.btnClearCal.Text = "Clear DR Calibration";
            this.btnClearCal.UseVisualStyleBackColor = true;
            this.btnClearCal.Click += new System.EventHandler(this.btnClearCal_Click);
            // 
            // STMDRControlWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 378);
            this.Controls.Add(this.btnClearCal);
            this.Controls.Add(this.btnGyroView);
            this.Controls.Add(this.dgDRCal);
            this.Controls.Add(this.dgDRState);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "STMDRControlWnd";
            this.Text = "DR Control Panel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.STMDRControlWnd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgDRState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDRCal)).EndInit();
            this.ResumeLayout(false);

        }

        System.Windows.Forms.DataGridView dgDRState;
        System.Windows.Forms.DataGridView dgDRCal;
        System.Windows.Forms.Button btnGyroView;
        System.Windows.Forms.Button btnClearCal;
    }
}
