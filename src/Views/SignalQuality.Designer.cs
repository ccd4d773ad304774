namespace PriraLor
{
    partial class SignalQuality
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picSignal = new System.Windows.Forms.PictureBox();
            this.contextMenuStripSignal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picSignal)).BeginInit();
            this.contextMenuStripSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // picSignal
            // 
            this.picSignal.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.picSignal.ContextMenuStrip = this.contextMenuStripSignal;
            this.picSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSignal.Location = new System.Drawing.Point(0, 0);
            this.picSignal.Name = "picSignal";
            this.picSignal.Size = new System.Drawing.Size(640, 300);
            this.picSignal.TabIndex = 0;
            this.picSignal.TabStop = false;
            this.picSignal.Paint += new System.Windows.Forms.PaintEventHandler(this.picSignal_Paint);
            // 
            // contextMenuStripSignal
            // 
            this.contextMenuStripSignal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClear});
            this.contextMenuStripSignal.Name = "contextMenuStripSignal";
            this.contextMenuStripSignal.Size = new System.Drawing.Size(102, 26);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            this.toolStripMenuItemClear.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItemClear.Text = "Clear";
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // SignalQuality
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.picSignal);
            this.Name = "SignalQuality";
            this.Text = "Signal Quality";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SignalQuality_FormClosing);
            this.Resize += new System.EventHandler(this.SignalQuality_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picSignal)).EndInit();
            this.contextMenuStripSignal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.PictureBox picSignal;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSignal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
    }
}
