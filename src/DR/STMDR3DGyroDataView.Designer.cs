namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    partial class STMDR3DGyroDataView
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
            this.label1 = new System.Windows.Forms.Label();
            this.txbOdometer = new System.Windows.Forms.TextBox();
            this.txbReverse = new System.Windows.Forms.TextBox();
            this.dgGyro = new System.Windows.Forms.DataGridView();
            this.dgAcc = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgGyro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAcc)).BeginInit();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(100, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Odometer:";
            // 
            // txbOdometer
            // 
            this.txbOdometer.Location = new System.Drawing.Point(160, 10);
            this.txbOdometer.Name = "txbOdometer";
            this.txbOdometer.ReadOnly = true;
            this.txbOdometer.Size = new System.Drawing.Size(90, 20);
            this.txbOdometer.TabIndex = 2;
            this.txbOdometer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbReverse
            // 
            this.txbReverse.Location = new System.Drawing.Point(258, 10);
            this.txbReverse.Name = "txbReverse";
            this.txbReverse.ReadOnly = true;
            this.txbReverse.Size = new System.Drawing.Size(70, 20);
            this.txbReverse.TabIndex = 3;
            // 
            // dgGyro
            // 
            this.dgGyro.AllowUserToAddRows = false;
            this.dgGyro.AllowUserToDeleteRows = false;
            this.dgGyro.BackgroundColor = System.Drawing.Color.LightGray;
            foreach (string colName in new string[] { "CPU Time", "Gyro X", "Gyro Y", "Gyro Z" })
            {
                this.dgGyro.Columns.Add(colName.Replace(" ", ""), colName);
            }
            this.dgGyro.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgGyro.Location = new System.Drawing.Point(8, 40);
            this.dgGyro.Name = "dgGyro";
            this.dgGyro.ReadOnly = true;
            this.dgGyro.RowHeadersVisible = false;
            this.dgGyro.Size = new System.Drawing.Size(344, 400);
            this.dgGyro.TabIndex = 4;
            // 
            // dgAcc
            // 
            this.dgAcc.AllowUserToAddRows = false;
            this.dgAcc.AllowUserToDeleteRows = false;
            this.dgAcc.BackgroundColor = System.Drawing.Color.LightGray;
            foreach (string colName in new string[] { "CPU Time", "Acc X", "Acc Y", "Acc Z" })
            {
                this.dgAcc.Columns.Add(colName.Replace(" ", ""), colName);
            }
            this.dgAcc.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAcc.Location = new System.Drawing.Point(360, 40);
            this.dgAcc.Name = "dgAcc";
            this.dgAcc.ReadOnly = true;
            this.dgAcc.RowHeadersVisible = false;
            this.dgAcc.Size = new System.Drawing.Size(344, 400);
            this.dgAcc.TabIndex = 5;
            // 
            // STMDR3DGyroDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 448);
            this.Controls.Add(this.dgAcc);
            this.Controls.Add(this.dgGyro);
            this.Controls.Add(this.txbReverse);
            this.Controls.Add(this.txbOdometer);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chbPause);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "STMDR3DGyroDataView";
            this.Text = "DR 3D Gyro Data View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.STMDR3DGyroDataView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgGyro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAcc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        System.Windows.Forms.CheckBox chbPause;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.TextBox txbOdometer;
        System.Windows.Forms.TextBox txbReverse;
        System.Windows.Forms.DataGridView dgGyro;
        System.Windows.Forms.DataGridView dgAcc;
    }
}
