namespace PriraLor
{
    using System;
    using System.Windows.Forms;

    partial class MODRImu1TDataView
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
            this.dgGNSSPane = new System.Windows.Forms.DataGridView();
            this.dgDRPane = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgGNSSPane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDRPane)).BeginInit();
            this.SuspendLayout();
            // 
            // dgGNSSPane
            // 
            this.dgGNSSPane.AllowUserToAddRows = false;
            this.dgGNSSPane.AllowUserToDeleteRows = false;
            this.dgGNSSPane.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgGNSSPane.Columns.Add("GNSSName", "GNSS");
            this.dgGNSSPane.Columns.Add("GNSSValue", "Value");
            this.dgGNSSPane.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgGNSSPane.Location = new System.Drawing.Point(8, 8);
            this.dgGNSSPane.Name = "dgGNSSPane";
            this.dgGNSSPane.ReadOnly = true;
            this.dgGNSSPane.RowHeadersVisible = false;
            this.dgGNSSPane.Size = new System.Drawing.Size(300, 560);
            this.dgGNSSPane.TabIndex = 0;
            // 
            // dgDRPane
            // 
            this.dgDRPane.AllowUserToAddRows = false;
            this.dgDRPane.AllowUserToDeleteRows = false;
            this.dgDRPane.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgDRPane.Columns.Add("DRName", "DR");
            this.dgDRPane.Columns.Add("DRValue", "Value");
            this.dgDRPane.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDRPane.Location = new System.Drawing.Point(316, 8);
            this.dgDRPane.Name = "dgDRPane";
            this.dgDRPane.ReadOnly = true;
            this.dgDRPane.RowHeadersVisible = false;
            this.dgDRPane.Size = new System.Drawing.Size(300, 560);
            this.dgDRPane.TabIndex = 1;
            // 
            // MODRImu1TDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 576);
            this.Controls.Add(this.dgDRPane);
            this.Controls.Add(this.dgGNSSPane);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MODRImu1TDataView";
            this.Text = "MO-DR IMU1T Data View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MODRImu1TDataView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgGNSSPane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDRPane)).EndInit();
            this.ResumeLayout(false);

        }

        System.Windows.Forms.DataGridView dgGNSSPane;
        System.Windows.Forms.DataGridView dgDRPane;
    }
}
