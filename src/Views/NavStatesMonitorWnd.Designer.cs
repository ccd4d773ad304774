namespace PriraLor
{
    partial class NavStatesMonitorWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavStatesMonitorWnd));
            this.dgNavStatesMonitor = new System.Windows.Forms.DataGridView();
            this.SeqNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeStampColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrigStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NMEATagColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UTCTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LatColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LonColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FixStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgNavStatesMonitor)).BeginInit();
            this.SuspendLayout();
            // 
            // dgNavStatesMonitor
            // 
            this.dgNavStatesMonitor.AllowUserToAddRows = false;
            this.dgNavStatesMonitor.AllowUserToDeleteRows = false;
            this.dgNavStatesMonitor.AllowUserToResizeRows = false;
            this.dgNavStatesMonitor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgNavStatesMonitor.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgNavStatesMonitor.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgNavStatesMonitor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgNavStatesMonitor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SeqNumColumn,
            this.TimeStampColumn,
            this.TrigStatusColumn,
            this.NMEATagColumn,
            this.UTCTimeColumn,
            this.LatColumn,
            this.LonColumn,
            this.FixStatusColumn});
            this.dgNavStatesMonitor.Location = new System.Drawing.Point(1, 1);
            this.dgNavStatesMonitor.Name = "dgNavStatesMonitor";
            this.dgNavStatesMonitor.ReadOnly = true;
            this.dgNavStatesMonitor.RowHeadersVisible = false;
            this.dgNavStatesMonitor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgNavStatesMonitor.Size = new System.Drawing.Size(489, 398);
            this.dgNavStatesMonitor.TabIndex = 0;
            // 
            // SeqNumColumn
            // 
            this.SeqNumColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SeqNumColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.SeqNumColumn.HeaderText = "SeqNum";
            this.SeqNumColumn.Name = "SeqNumColumn";
            this.SeqNumColumn.ReadOnly = true;
            this.SeqNumColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SeqNumColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SeqNumColumn.Width = 50;
            // 
            // TimeStampColumn
            // 
            this.TimeStampColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TimeStampColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.TimeStampColumn.HeaderText = "PCTime";
            this.TimeStampColumn.Name = "TimeStampColumn";
            this.TimeStampColumn.ReadOnly = true;
            this.TimeStampColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TimeStampColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TimeStampColumn.Width = 50;
            // 
            // TrigStatusColumn
            // 
            this.TrigStatusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TrigStatusColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.TrigStatusColumn.HeaderText = "Trigger";
            this.TrigStatusColumn.Name = "TrigStatusColumn";
            this.TrigStatusColumn.ReadOnly = true;
            this.TrigStatusColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TrigStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TrigStatusColumn.Width = 50;
            // 
            // NMEATagColumn
            // 
            this.NMEATagColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NMEATagColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.NMEATagColumn.HeaderText = "NMEATag";
            this.NMEATagColumn.Name = "NMEATagColumn";
            this.NMEATagColumn.ReadOnly = true;
            this.NMEATagColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NMEATagColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NMEATagColumn.Width = 60;
            // 
            // UTCTimeColumn
            // 
            this.UTCTimeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.UTCTimeColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.UTCTimeColumn.HeaderText = "UTCTime";
            this.UTCTimeColumn.Name = "UTCTimeColumn";
            this.UTCTimeColumn.ReadOnly = true;
            this.UTCTimeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UTCTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UTCTimeColumn.Width = 70;
            // 
            // LatColumn
            // 
            this.LatColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LatColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.LatColumn.HeaderText = "Lat";
            this.LatColumn.Name = "LatColumn";
            this.LatColumn.ReadOnly = true;
            this.LatColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LatColumn.Width = 70;
            // 
            // LonColumn
            // 
            this.LonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.LonColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.LonColumn.HeaderText = "Lon";
            this.LonColumn.Name = "LonColumn";
            this.LonColumn.ReadOnly = true;
            this.LonColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LonColumn.Width = 70;
            // 
            // FixStatusColumn
            // 
            this.FixStatusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FixStatusColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.FixStatusColumn.HeaderText = "FixStatus";
            this.FixStatusColumn.Name = "FixStatusColumn";
            this.FixStatusColumn.ReadOnly = true;
            this.FixStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FixStatusColumn.Width = 55;
            // 
            // NavStatesMonitorWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 404);
            this.Controls.Add(this.dgNavStatesMonitor);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NavStatesMonitorWnd";
            this.Text = "Navigation States & Data Continuity Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NavStatesMonitorWnd_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgNavStatesMonitor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgNavStatesMonitor;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeqNumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeStampColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrigStatusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NMEATagColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UTCTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LatColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LonColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixStatusColumn;

    }
}
