namespace PriraLor
{
    partial class NMEAMonitorWnd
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
            this.components = new System.ComponentModel.Container();
            this.toolStripMonitor = new System.Windows.Forms.ToolStrip();
            this.tsbPause = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.rtbNMEAMonitor = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripMonitor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToCustomFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMonitor.SuspendLayout();
            this.contextMenuStripMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMonitor
            // 
            this.toolStripMonitor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPause,
            this.tsbClear});
            this.toolStripMonitor.Location = new System.Drawing.Point(0, 0);
            this.toolStripMonitor.Name = "toolStripMonitor";
            this.toolStripMonitor.Size = new System.Drawing.Size(600, 25);
            this.toolStripMonitor.TabIndex = 0;
            // 
            // tsbPause
            // 
            this.tsbPause.CheckOnClick = true;
            this.tsbPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPause.Name = "tsbPause";
            this.tsbPause.Text = "Pause";
            this.tsbPause.ToolTipText = "Pause the view";
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Text = "Clear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // rtbNMEAMonitor
            // 
            this.rtbNMEAMonitor.BackColor = System.Drawing.SystemColors.Window;
            this.rtbNMEAMonitor.ContextMenuStrip = this.contextMenuStripMonitor;
            this.rtbNMEAMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNMEAMonitor.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.rtbNMEAMonitor.Name = "rtbNMEAMonitor";
            this.rtbNMEAMonitor.ReadOnly = true;
            this.rtbNMEAMonitor.TabIndex = 1;
            this.rtbNMEAMonitor.Text = "";
            this.rtbNMEAMonitor.WordWrap = false;
            // 
            // contextMenuStripMonitor
            // 
            this.contextMenuStripMonitor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToCustomFilterMenuItem});
            this.contextMenuStripMonitor.Name = "contextMenuStripMonitor";
            // 
            // copyToCustomFilterMenuItem
            // 
            this.copyToCustomFilterMenuItem.Name = "copyToCustomFilterMenuItem";
            this.copyToCustomFilterMenuItem.Text = "Copy to Custom Messages filter";
            this.copyToCustomFilterMenuItem.Click += new System.EventHandler(this.copyToCustomFilterMenuItem_Click);
            // 
            // NMEAMonitorWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(600, 350);
            this.Controls.Add(this.rtbNMEAMonitor);
            this.Controls.Add(this.toolStripMonitor);
            this.Name = "NMEAMonitorWnd";
            this.Text = "NMEA Monitor";
            this.BackColorChanged += new System.EventHandler(this.NMEAMonitorWnd_BackColorChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NMEAMonitorWnd_FormClosing);
            this.toolStripMonitor.ResumeLayout(false);
            this.toolStripMonitor.PerformLayout();
            this.contextMenuStripMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripMonitor;
        private System.Windows.Forms.ToolStripButton tsbPause;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.RichTextBox rtbNMEAMonitor;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMonitor;
        private System.Windows.Forms.ToolStripMenuItem copyToCustomFilterMenuItem;
    }
}
