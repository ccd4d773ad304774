namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    partial class MODRImuRawDataView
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
            this.chbPause = new System.Windows.Forms.CheckBox();
            this.dgImuRaw = new System.Windows.Forms.DataGridView();
            this.dgBaroRaw = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgImuRaw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBaroRaw)).BeginInit();
            this.SuspendLayout();
            // 
            // chbPause
            // 
            this.chbPause.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbPause.Location = new System.Drawing.Point(8, 8);
            this.chbPause.Name = "chbPause";
            this.chbPause.Size = new System.Drawing.Size(75, 23);
            this.chbPause.TabIndex = 0;
            this.chbPause.Text = "Pause";
            this.chbPause.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chbPause.UseVisualStyleBackColor = true;
            // 
            // dgImuRaw
            // 
            this.dgImuRaw.AllowUserToAddRows = false;
            this.dgImuRaw.AllowUserToDeleteRows = false;
            this.dgImuRaw.BackgroundColor = System.Drawing.Color.LightGray;
            foreach (string colName in new string[] { "UTC Time", "Temp", "Gyro X", "Gyro Y", "Gyro Z",
                                                      "Acc X", "Acc Y", "Acc Z", "Mag X", "Mag Y", "Mag Z" })
            {
                this.dgImuRaw.Columns.Add(colName.Replace(" ", ""), colName);
            }
            this.dgImuRaw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgImuRaw.Location = new System.Drawing.Point(8, 40);
            this.dgImuRaw.Name = "dgImuRaw";
            this.dgImuRaw.ReadOnly = true;
            this.dgImuRaw.RowHeadersVisible = false;
            this.dgImuRaw.Size = new System.Drawing.Size(700, 400);
            this.dgImuRaw.TabIndex = 1;
            // 
            // dgBaroRaw
            // 
            this.dgBaroRaw.AllowUserToAddRows = false;
            this.dgBaroRaw.AllowUserToDeleteRows = false;
            this.dgBaroRaw.BackgroundColor = System.Drawing.Color.LightGray;
            foreach (string colName in new string[] { "UTC Time", "Baro Temp", "Pressure" })
            {
                this.dgBaroRaw.Columns.Add(colName.Replace(" ", ""), colName);
            }
            this.dgBaroRaw.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgBaroRaw.Location = new System.Drawing.Point(716, 40);
            this.dgBaroRaw.Name = "dgBaroRaw";
            this.dgBaroRaw.ReadOnly = true;
            this.dgBaroRaw.RowHeadersVisible = false;
            this.dgBaroRaw.Size = new System.Drawing.Size(260, 400);
            this.dgBaroRaw.TabIndex = 2;
            // 
            // MODRImuRawDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 448);
            this.Controls.Add(this.dgBaroRaw);
            this.Controls.Add(this.dgImuRaw);
            this.Controls.Add(this.chbPause);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MODRImuRawDataView";
            this.Text = "MO-DR IMU Raw Data View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MODRImuRawDataView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgImuRaw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBaroRaw)).EndInit();
            this.ResumeLayout(false);

        }

        System.Windows.Forms.CheckBox chbPause;
        System.Windows.Forms.DataGridView dgImuRaw;
        System.Windows.Forms.DataGridView dgBaroRaw;
    }
}
