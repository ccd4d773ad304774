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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.chartSignal = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStripSignal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.chartSignal)).BeginInit();
            this.contextMenuStripSignal.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartSignal
            // 
            chartArea1.AxisX.Interval = 1D;
            chartArea1.AxisX.LabelStyle.Angle = -90;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Title = "PRN";
            chartArea1.AxisY.Maximum = 55D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.Title = "C/N0 [dBHz]";
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            this.chartSignal.ChartAreas.Add(chartArea1);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chartSignal.Legends.Add(legend1);
            string[] satSrcNames = { "GPS", "GLONASS", "Galileo", "BeiDou" };
            for (int n = 0; n < satSrcNames.Length; n++)
            {
                System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
                series.ChartArea = "ChartArea1";
                series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                series.Color = m_SatSrcColors[n];
                series.Legend = "Legend1";
                series.Name = satSrcNames[n];
                series["DrawSideBySide"] = "False";
                this.chartSignal.Series.Add(series);
            }
            this.chartSignal.ContextMenuStrip = this.contextMenuStripSignal;
            this.chartSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartSignal.Location = new System.Drawing.Point(0, 0);
            this.chartSignal.Name = "chartSignal";
            this.chartSignal.Size = new System.Drawing.Size(640, 300);
            this.chartSignal.TabIndex = 0;
            this.chartSignal.Text = "chartSignal";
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
            this.Controls.Add(this.chartSignal);
            this.Name = "SignalQuality";
            this.Text = "Signal Quality";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SignalQuality_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chartSignal)).EndInit();
            this.contextMenuStripSignal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chartSignal;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSignal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
    }
}
