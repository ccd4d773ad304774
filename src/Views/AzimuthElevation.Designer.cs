namespace PriraLor
{
    partial class AzimuthElevation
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
            this.picAzimElev = new System.Windows.Forms.PictureBox();
            this.contextMenuStripAzimElev = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picAzimElev)).BeginInit();
            this.contextMenuStripAzimElev.SuspendLayout();
            this.SuspendLayout();
            // 
            // picAzimElev
            // 
            this.picAzimElev.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.picAzimElev.ContextMenuStrip = this.contextMenuStripAzimElev;
            this.picAzimElev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picAzimElev.Location = new System.Drawing.Point(0, 0);
            this.picAzimElev.Name = "picAzimElev";
            this.picAzimElev.Size = new System.Drawing.Size(400, 400);
            this.picAzimElev.TabIndex = 0;
            this.picAzimElev.TabStop = false;
            this.picAzimElev.Paint += new System.Windows.Forms.PaintEventHandler(this.picAzimElev_Paint);
            // 
            // contextMenuStripAzimElev
            // 
            this.contextMenuStripAzimElev.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClear});
            this.contextMenuStripAzimElev.Name = "contextMenuStripAzimElev";
            this.contextMenuStripAzimElev.Size = new System.Drawing.Size(102, 26);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            this.toolStripMenuItemClear.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItemClear.Text = "Clear";
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // AzimuthElevation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.picAzimElev);
            this.Name = "AzimuthElevation";
            this.Text = "Azimuth Elevation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AzimuthElevation_FormClosing);
            this.Resize += new System.EventHandler(this.AzimuthElevation_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picAzimElev)).EndInit();
            this.contextMenuStripAzimElev.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.PictureBox picAzimElev;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAzimElev;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
    }
}
