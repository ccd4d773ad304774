namespace PriraLor
{
    partial class ScatterPlot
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
                m_PlotImage.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picScatter = new System.Windows.Forms.PictureBox();
            this.listViewStatistics = new System.Windows.Forms.ListView();
            this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripScatter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetRef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowMap = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picScatter)).BeginInit();
            this.contextMenuStripScatter.SuspendLayout();
            this.SuspendLayout();
            // 
            // picScatter
            // 
            this.picScatter.BackColor = System.Drawing.SystemColors.Info;
            this.picScatter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picScatter.ContextMenuStrip = this.contextMenuStripScatter;
            this.picScatter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picScatter.Location = new System.Drawing.Point(0, 0);
            this.picScatter.Name = "picScatter";
            this.picScatter.Size = new System.Drawing.Size(420, 420);
            this.picScatter.TabIndex = 0;
            this.picScatter.TabStop = false;
            this.picScatter.Paint += new System.Windows.Forms.PaintEventHandler(this.picScatter_Paint);
            // 
            // listViewStatistics
            // 
            this.listViewStatistics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItem,
            this.columnHeaderValue});
            this.listViewStatistics.ContextMenuStrip = this.contextMenuStripScatter;
            this.listViewStatistics.Dock = System.Windows.Forms.DockStyle.Right;
            this.listViewStatistics.FullRowSelect = true;
            this.listViewStatistics.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            foreach (string rowName in new string[] { "UTC Time", "SVs Tracked", "Latitude", "Longitude", "Altitude",
                "Reference", "Ref. Latitude", "Ref. Longitude", "Fixes", "CEP 50%", "CEP 95%", "2DRMS", "Max Error",
                "Avg HDOP", "Avg VDOP" })
            {
                this.listViewStatistics.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { rowName, "" }));
            }
            this.listViewStatistics.Location = new System.Drawing.Point(420, 0);
            this.listViewStatistics.Name = "listViewStatistics";
            this.listViewStatistics.Size = new System.Drawing.Size(200, 420);
            this.listViewStatistics.TabIndex = 1;
            this.listViewStatistics.UseCompatibleStateImageBehavior = false;
            this.listViewStatistics.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderItem
            // 
            this.columnHeaderItem.Text = "Item";
            this.columnHeaderItem.Width = 90;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "Value";
            this.columnHeaderValue.Width = 100;
            // 
            // contextMenuStripScatter
            // 
            this.contextMenuStripScatter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClear,
            this.toolStripMenuItemSetRef,
            this.toolStripMenuItemShowMap});
            this.contextMenuStripScatter.Name = "contextMenuStripScatter";
            this.contextMenuStripScatter.Size = new System.Drawing.Size(270, 70);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            this.toolStripMenuItemClear.Size = new System.Drawing.Size(269, 22);
            this.toolStripMenuItemClear.Text = "Clear";
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // toolStripMenuItemSetRef
            // 
            this.toolStripMenuItemSetRef.Name = "toolStripMenuItemSetRef";
            this.toolStripMenuItemSetRef.Size = new System.Drawing.Size(269, 22);
            this.toolStripMenuItemSetRef.Text = "Set Current Position as Reference";
            this.toolStripMenuItemSetRef.Click += new System.EventHandler(this.toolStripMenuItemSetRef_Click);
            // 
            // toolStripMenuItemShowMap
            // 
            this.toolStripMenuItemShowMap.Name = "toolStripMenuItemShowMap";
            this.toolStripMenuItemShowMap.Size = new System.Drawing.Size(269, 22);
            this.toolStripMenuItemShowMap.Text = "Show on Map";
            this.toolStripMenuItemShowMap.Click += new System.EventHandler(this.toolStripMenuItemShowMap_Click);
            // 
            // ScatterPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 420);
            this.Controls.Add(this.picScatter);
            this.Controls.Add(this.listViewStatistics);
            this.Name = "ScatterPlot";
            this.Text = "Scatter Plot";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScatterPlot_FormClosing);
            this.Resize += new System.EventHandler(this.ScatterPlot_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picScatter)).EndInit();
            this.contextMenuStripScatter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.PictureBox picScatter;
        private System.Windows.Forms.ListView listViewStatistics;
        private System.Windows.Forms.ColumnHeader columnHeaderItem;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripScatter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetRef;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowMap;
    }
}
