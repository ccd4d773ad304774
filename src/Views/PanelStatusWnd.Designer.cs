namespace PriraLor
{
    partial class PanelStatusWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tbUTCTime = new System.Windows.Forms.TextBox();
            this.tbUTCDate = new System.Windows.Forms.TextBox();
            this.tbFixType = new System.Windows.Forms.TextBox();
            this.tbFixMode = new System.Windows.Forms.TextBox();
            this.tbTTFF = new System.Windows.Forms.TextBox();
            this.tbLatitude = new System.Windows.Forms.TextBox();
            this.tbLongitude = new System.Windows.Forms.TextBox();
            this.tbAltitude = new System.Windows.Forms.TextBox();
            this.tbSpeed = new System.Windows.Forms.TextBox();
            this.tbCourse = new System.Windows.Forms.TextBox();
            this.tbPDOP = new System.Windows.Forms.TextBox();
            this.tbHDOP = new System.Windows.Forms.TextBox();
            this.tbVDOP = new System.Windows.Forms.TextBox();
            this.tbSatsUsed = new System.Windows.Forms.TextBox();
            this.tbSatsInView = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // status fields: label + read-only text box per row
            // 
            AddStatusField(this.tbUTCTime, "tbUTCTime", "UTC Time", 0);
            AddStatusField(this.tbUTCDate, "tbUTCDate", "UTC Date", 1);
            AddStatusField(this.tbFixType, "tbFixType", "Fix Type", 2);
            AddStatusField(this.tbFixMode, "tbFixMode", "Fix Mode", 3);
            AddStatusField(this.tbTTFF, "tbTTFF", "TTFF [s]", 4);
            AddStatusField(this.tbLatitude, "tbLatitude", "Latitude [°]", 5);
            AddStatusField(this.tbLongitude, "tbLongitude", "Longitude [°]", 6);
            AddStatusField(this.tbAltitude, "tbAltitude", "Altitude MSL [m]", 7);
            AddStatusField(this.tbSpeed, "tbSpeed", "Speed [knots]", 8);
            AddStatusField(this.tbCourse, "tbCourse", "Course [°]", 9);
            AddStatusField(this.tbPDOP, "tbPDOP", "PDOP", 10);
            AddStatusField(this.tbHDOP, "tbHDOP", "HDOP", 11);
            AddStatusField(this.tbVDOP, "tbVDOP", "VDOP", 12);
            AddStatusField(this.tbSatsUsed, "tbSatsUsed", "Sats Used", 13);
            AddStatusField(this.tbSatsInView, "tbSatsInView", "Sats In View", 14);
            // 
            // PanelStatusWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 375);
            this.MaximizeBox = false;
            this.Name = "PanelStatusWnd";
            this.Text = "Navigation States";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PanelStatusWnd_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddStatusField(System.Windows.Forms.TextBox tb, string tbName, string name, int row)
        {
            System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
            lbl.AutoSize = true;
            lbl.Location = new System.Drawing.Point(8, 11 + row * 24);
            lbl.Name = "lbl" + tbName.Substring(2);
            lbl.Text = name;
            tb.BackColor = System.Drawing.SystemColors.HighlightText;
            tb.Location = new System.Drawing.Point(120, 8 + row * 24);
            tb.Name = tbName;
            tb.ReadOnly = true;
            tb.Size = new System.Drawing.Size(120, 20);
            tb.TabIndex = row;
            tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Controls.Add(lbl);
            this.Controls.Add(tb);
        }

        #endregion

        private System.Windows.Forms.TextBox tbUTCTime;
        private System.Windows.Forms.TextBox tbUTCDate;
        private System.Windows.Forms.TextBox tbFixType;
        private System.Windows.Forms.TextBox tbFixMode;
        private System.Windows.Forms.TextBox tbTTFF;
        private System.Windows.Forms.TextBox tbLatitude;
        private System.Windows.Forms.TextBox tbLongitude;
        private System.Windows.Forms.TextBox tbAltitude;
        private System.Windows.Forms.TextBox tbSpeed;
        private System.Windows.Forms.TextBox tbCourse;
        private System.Windows.Forms.TextBox tbPDOP;
        private System.Windows.Forms.TextBox tbHDOP;
        private System.Windows.Forms.TextBox tbVDOP;
        private System.Windows.Forms.TextBox tbSatsUsed;
        private System.Windows.Forms.TextBox tbSatsInView;
    }
}
