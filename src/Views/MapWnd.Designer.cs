namespace PriraLor
{
    partial class MapWnd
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
            this.webBrowserMap = new System.Windows.Forms.WebBrowser();
            this.statusStripMap = new System.Windows.Forms.StatusStrip();
            this.tsslPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowserMap
            // 
            this.webBrowserMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserMap.Name = "webBrowserMap";
            this.webBrowserMap.ScriptErrorsSuppressed = true;
            this.webBrowserMap.TabIndex = 0;
            // 
            // statusStripMap
            // 
            this.statusStripMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslPosition});
            this.statusStripMap.Name = "statusStripMap";
            this.statusStripMap.TabIndex = 1;
            // 
            // tsslPosition
            // 
            this.tsslPosition.Name = "tsslPosition";
            this.tsslPosition.Text = "Position:";
            // 
            // MapWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.webBrowserMap);
            this.Controls.Add(this.statusStripMap);
            this.Name = "MapWnd";
            this.Text = "Map";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MapWnd_FormClosing);
            this.statusStripMap.ResumeLayout(false);
            this.statusStripMap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowserMap;
        private System.Windows.Forms.StatusStrip statusStripMap;
        private System.Windows.Forms.ToolStripStatusLabel tsslPosition;
    }
}
