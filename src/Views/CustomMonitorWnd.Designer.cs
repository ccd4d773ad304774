namespace PriraLor
{
    partial class CustomMonitorWnd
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
            this.toolStripCustom = new System.Windows.Forms.ToolStrip();
            this.tsbPause = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.lbFilter = new System.Windows.Forms.ListBox();
            this.rtbCustomMonitor = new System.Windows.Forms.RichTextBox();
            this.toolStripCustom.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripCustom
            // 
            this.toolStripCustom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPause,
            this.tsbClear,
            this.toolStripSeparator1,
            this.tsbRemove});
            this.toolStripCustom.Location = new System.Drawing.Point(0, 0);
            this.toolStripCustom.Name = "toolStripCustom";
            this.toolStripCustom.Size = new System.Drawing.Size(600, 25);
            this.toolStripCustom.TabIndex = 0;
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbRemove
            // 
            this.tsbRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Text = "Remove";
            this.tsbRemove.ToolTipText = "Remove the selected filter header";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // lbFilter
            // 
            this.lbFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbFilter.Name = "lbFilter";
            this.lbFilter.Size = new System.Drawing.Size(110, 325);
            this.lbFilter.TabIndex = 2;
            // 
            // rtbCustomMonitor
            // 
            this.rtbCustomMonitor.BackColor = System.Drawing.SystemColors.Window;
            this.rtbCustomMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCustomMonitor.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.rtbCustomMonitor.Name = "rtbCustomMonitor";
            this.rtbCustomMonitor.ReadOnly = true;
            this.rtbCustomMonitor.TabIndex = 1;
            this.rtbCustomMonitor.Text = "";
            this.rtbCustomMonitor.WordWrap = false;
            // 
            // CustomMonitorWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 350);
            this.Controls.Add(this.rtbCustomMonitor);
            this.Controls.Add(this.lbFilter);
            this.Controls.Add(this.toolStripCustom);
            this.Name = "CustomMonitorWnd";
            this.Text = "Custom Messages";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomMonitorWnd_FormClosing);
            this.toolStripCustom.ResumeLayout(false);
            this.toolStripCustom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripCustom;
        private System.Windows.Forms.ToolStripButton tsbPause;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ListBox lbFilter;
        private System.Windows.Forms.RichTextBox rtbCustomMonitor;
    }
}
