/*
 * Plots fix data over time in a Windows Forms chart. An owner calls UpdateDataPlots_Vs_Data with a
 * parser. That method pulls GGA, RMC and four GSV sets, builds one CDateVsTimePosition sample,
 * stores it in m_listPosition and appends one chart point whose X and Y come from the two
 * combo-box selections. Changing either selection clears the chart points and resets the axis
 * type, label format and range, so the chart restarts from the next sample while the stored list
 * is kept. m_DataPlotOpen stays false until the Load handler finishes, which keeps the update and
 * selection handlers idle before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using System.Drawing;

namespace PriraLor
{
    /// <summary>
    /// One stored sample: the fix values plus a date and UTC time split into integer fields. Counts
    /// are held as doubles too, which lets UpdateDataPlots_Vs_Data put every plottable value into
    /// one double array.
    /// </summary>
    public class CDateVsTimePosition
    {
        
        public double m_lAlt;
        public double m_lSpeed;
        public double m_lHDOP;
        public double m_lSVsInUse;
        public double m_lSVsInView;
        public double m_lLatitude;
        public double m_lLongitude;
        public int m_iYear;
        public int m_iMonth;
        public int m_iDay;
        public int m_iHour;
        public int m_iMinute;
        public int m_iSecond;
        public double m_lAvrCNo;

        public CDateVsTimePosition(Double lAlt, Double lSpeed, Double lHDOP, Double lSVsInUse, Double lSVsInView, 
            Double lLatitude, Double lLongitude, int iYear, int iMonth, int iDay, 
            int iHour, int iMinute, int iSecond, Double lAvrCNo)
        {
            m_lAlt = lAlt;
            m_lSpeed = lSpeed;
            m_lHDOP = lHDOP;
            m_lSVsInUse = lSVsInUse;
            m_lSVsInView = lSVsInView;
            m_lLatitude = lLatitude;
            m_lLongitude = lLongitude;
            m_iYear = iYear;
            m_iMonth = iMonth;
            m_iDay = iDay;
            m_iHour = iHour;
            m_iMinute = iMinute;
            m_iSecond = iSecond;
            m_lAvrCNo = lAvrCNo;
        }

        public CDateVsTimePosition()
        {
            m_lAlt = m_lSpeed = m_lHDOP = m_lSVsInUse = m_lSVsInView = m_lLatitude = m_lLongitude = 0;
            m_iYear = m_iMonth = m_iDay = m_iHour = m_iMinute = m_iSecond = 0;
            m_lAvrCNo = 0;
        }
    }

    /// <summary>
    /// Form holding one chart series of collected samples, with X/Y selectors, a Clear context-menu
    /// item and a closing event for the owner.
    /// </summary>
    public class DataPlots : System.Windows.Forms.Form
    {

        // Define a new delegate type. 
        public delegate void DataPlotsClosingEvHandler(object sender, FormClosingEventArgs e);


        /// <summary>
        /// Raised from DataPlots_FormClosing with the same FormClosingEventArgs, so a subscriber
        /// that sets Cancel stops the close.
        /// </summary>
        public event DataPlotsClosingEvHandler DataPlotsClosingEvent;


             
        /// <summary>
        /// False until DataPlots_Load has finished; the update and both selection handlers do
        /// nothing while it is false.
        /// </summary>
        protected bool m_DataPlotOpen;
        /// <summary>
        /// Every sample taken since the last ClearDataPlot, kept even when a selection change wipes
        /// the chart points.
        /// </summary>
        protected List<CDateVsTimePosition> m_listPosition;
        /// <summary>
        /// Scratch buffer for per-satellite signal values, refilled from index 0 on each update.
        /// </summary>
        protected float[] snrArray;
        protected System.Windows.Forms.DataVisualization.Charting.Series seriesData;
        /// <summary>
        /// Combo indices chosen for Y and X; both start at 0, which means average CNo against time.
        /// </summary>
        protected int m_dispYTypeSel, m_dispXTypeSel;
        WindowPlacement m_RestoreWindow;

        public DataPlots(CNMEAParserWin32 nmeaparser)
        {
            InitializeComponent();
            m_listPosition = new List<CDateVsTimePosition>();

            m_RestoreWindow = new WindowPlacement();
            m_RestoreWindow.ParentName = "DataPlots";
            m_RestoreWindow.Parent = this;
            m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

            m_DataPlotOpen = false;
            // Caches the chart's single series; UpdateDataPlots_Vs_Data appends its points here.
            seriesData = chartData.Series[0];
            snrArray = new float[192];
            m_dispXTypeSel = 0;
            m_dispYTypeSel = 0;
        }

		public DataPlots()
		{
            InitializeComponent();
            m_RestoreWindow = new WindowPlacement();
            m_RestoreWindow.ParentName = "DataPlots";
            m_RestoreWindow.Parent = this;
            m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();
            m_DataPlotOpen = false;
            m_listPosition = new List<CDateVsTimePosition>();
            snrArray = new float[192];
            m_dispXTypeSel = 0;
            m_dispYTypeSel = 0;
		}



        #region DataPlots controls
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu and tooltip that were created with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// IsXValueIndexed on the series spaces points by their order rather than by X value, so X
        /// values act as labels. Cursor selection on both axes enables zooming. The order of the
        /// combo items must match the index cases in the selection handlers and the vals array in
        /// UpdateDataPlots_Vs_Data.
        /// </summary>
        private void InitializeComponent()
        {           
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataPlots));
            this.toolStripDataCharts = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelY = new System.Windows.Forms.ToolStripLabel();
            this.DataYComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelX = new System.Windows.Forms.ToolStripLabel();
            this.DataXComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox3D = new System.Windows.Forms.ToolStripTextBox();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartData = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStripDataPlot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClearDataPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipChart = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripDataCharts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartData)).BeginInit();
            this.contextMenuStripDataPlot.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripDataCharts
            // 
            this.toolStripDataCharts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelY,
            this.DataYComboBox,
            this.toolStripSeparator1,
            this.toolStripLabelX,
            this.DataXComboBox,
            this.toolStripSeparator2,
            this.toolStripTextBox3D});
            this.toolStripDataCharts.Location = new System.Drawing.Point(0, 0);
            this.toolStripDataCharts.Name = "toolStripDataCharts";
            this.toolStripDataCharts.Size = new System.Drawing.Size(933, 25);
            this.toolStripDataCharts.TabIndex = 0;
            this.toolStripDataCharts.Text = "toolStrip1";
            // 
            // toolStripLabelY
            // 
            this.toolStripLabelY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripLabelY.Name = "toolStripLabelY";
            this.toolStripLabelY.Size = new System.Drawing.Size(17, 22);
            this.toolStripLabelY.Text = "Y:";
            this.toolStripLabelY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLabelY.ToolTipText = "Y Value";
            // 
            // DataYComboBox
            // 
            this.DataYComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.DataYComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataYComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DataYComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DataYComboBox.Items.AddRange(new object[] {
            "Average CNo",
            "Altitude HAE [meters]",
            "Speed [knots]",
            "HDOP",
            "SVs In Use",
            "SVs In View",
            "Latitude [°]",
            "Longitude [°]"});
            this.DataYComboBox.Name = "DataYComboBox";
            this.DataYComboBox.Size = new System.Drawing.Size(135, 25);
            this.DataYComboBox.SelectedIndexChanged += new System.EventHandler(this.DataYComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelX
            // 
            this.toolStripLabelX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripLabelX.Name = "toolStripLabelX";
            this.toolStripLabelX.Size = new System.Drawing.Size(17, 22);
            this.toolStripLabelX.Text = "X:";
            this.toolStripLabelX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLabelX.ToolTipText = "X Value";
            // 
            // DataXComboBox
            // 
            this.DataXComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.DataXComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.DataXComboBox.Items.AddRange(new object[] {
            "UTC Time",
            "Altitude HAE [meters]",
            "Speed [knots]",
            "HDOP",
            "SVsInUse",
            "SVsInView",
            "Latitude [°]",
            "Longitude [°]"});
            this.DataXComboBox.Name = "DataXComboBox";
            this.DataXComboBox.Size = new System.Drawing.Size(121, 25);
            this.DataXComboBox.SelectedIndexChanged += new System.EventHandler(this.DataXComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripTextBox3D
            // 
            this.toolStripTextBox3D.BackColor = System.Drawing.Color.Magenta;
            this.toolStripTextBox3D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBox3D.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripTextBox3D.ForeColor = System.Drawing.Color.White;
            this.toolStripTextBox3D.Name = "toolStripTextBox3D";
            this.toolStripTextBox3D.ReadOnly = true;
            this.toolStripTextBox3D.Size = new System.Drawing.Size(22, 25);
            this.toolStripTextBox3D.Text = "3D";
            this.toolStripTextBox3D.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolStripTextBox3D.ToolTipText = "3D Style";
            this.toolStripTextBox3D.Click += new System.EventHandler(this.toolStripTextBox3D_Click);
            // 
            // chartData
            // 
            this.chartData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisX.MajorGrid.Interval = 0D;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisX.MajorTickMark.Interval = 0D;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.SystemColors.Window;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            chartArea1.AxisX.Title = "X";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.MajorGrid.Interval = 0D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.MajorTickMark.Interval = 0D;
            chartArea1.AxisY.ScrollBar.BackColor = System.Drawing.SystemColors.Window;
            chartArea1.AxisY.ScrollBar.ButtonColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.ScrollBar.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.Title = "Y";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.Name = "ChartArea1";
            this.chartData.ChartAreas.Add(chartArea1);
            this.chartData.Location = new System.Drawing.Point(1, 26);
            this.chartData.Name = "chartData";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.IsXValueIndexed = true;
            series1.MarkerColor = System.Drawing.Color.DarkRed;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "Series1";
            series1.SmartLabelStyle.MaxMovingDistance = 500D;
            this.chartData.Series.Add(series1);
            this.chartData.Size = new System.Drawing.Size(932, 394);
            this.chartData.TabIndex = 0;
            this.chartData.Text = "chart1";
            this.chartData.MouseHover += new System.EventHandler(this.chartData_MouseHover);
            // 
            // contextMenuStripDataPlot
            // 
            this.contextMenuStripDataPlot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClearDataPlot});
            this.contextMenuStripDataPlot.Name = "contextMenuStripDataPlot";
            this.contextMenuStripDataPlot.Size = new System.Drawing.Size(102, 26);
            // 
            // toolStripMenuItemClearDataPlot
            // 
            this.toolStripMenuItemClearDataPlot.Name = "toolStripMenuItemClearDataPlot";
            this.toolStripMenuItemClearDataPlot.Size = new System.Drawing.Size(101, 22);
            this.toolStripMenuItemClearDataPlot.Text = "Clear";
            this.toolStripMenuItemClearDataPlot.Click += new System.EventHandler(this.toolStripMenuItemClearDataPlot_Click);
            // 
            // DataPlots
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 420);
            this.ContextMenuStrip = this.contextMenuStripDataPlot;
            this.Controls.Add(this.chartData);
            this.Controls.Add(this.toolStripDataCharts);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataPlots";
            this.Text = "Data Charts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataPlots_FormClosing);
            this.Load += new System.EventHandler(this.DataPlots_Load);
            this.toolStripDataCharts.ResumeLayout(false);
            this.toolStripDataCharts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartData)).EndInit();
            this.contextMenuStripDataPlot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void DataPlots_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises SelectedIndexChanged, but m_DataPlotOpen is still
            // false, so the handler does nothing. That is why titles, value types and formats are
            // set here by hand, matching case 0 of each handler.
            if (DataXComboBox.Items.Count > 0)
            {
                DataXComboBox.SelectedIndex = 0;
                chartData.ChartAreas[0].AxisX.Title = DataXComboBox.SelectedItem.ToString();
                chartData.Series[0].XValueType = ChartValueType.DateTime;
                chartData.ChartAreas[0].AxisX.LabelStyle.Format = "MM/dd/yyyy HH:mm:ss";
            }
            if (DataYComboBox.Items.Count > 0)
            {
                DataYComboBox.SelectedIndex = 0;
                chartData.ChartAreas[0].AxisY.Title = DataYComboBox.SelectedItem.ToString();
                chartData.Series[0].YValueType = ChartValueType.Double;
                chartData.ChartAreas[0].AxisY.LabelStyle.Format = "F0";
                chartData.ChartAreas[0].AxisY.Maximum = 55;
                chartData.ChartAreas[0].AxisY.Minimum = 0;
            }
            toolStripTextBox3D.BackColor = Color.Magenta;
            chartData.ChartAreas[0].Area3DStyle.Enable3D = false;
            chartData.Series[0].Points.Clear();
            // From here on, updates and selection changes take effect.
            m_DataPlotOpen = true;

        }

        private void DataPlots_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave a null to invoke.
            DataPlotsClosingEvHandler handler = DataPlotsClosingEvent;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void toolStripTextBox3D_Click(object sender, EventArgs e)
        {
        }

        private void DataYComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_DataPlotOpen == true)
            {
                // Points already on the chart hold the old quantity, so they are dropped.
                // m_listPosition is left intact, and the chart refills only from later samples.
                chartData.Series[0].Points.Clear();
                chartData.ChartAreas[0].AxisY.Title = DataYComboBox.SelectedItem.ToString();
                m_dispYTypeSel = DataYComboBox.SelectedIndex;
                switch (m_dispYTypeSel)
                {
                    case 0: // Average CNO [dBHz]
                        chartData.Series[0].YValueType = ChartValueType.Double;
                        chartData.ChartAreas[0].AxisY.LabelStyle.Format = "F0";
                        chartData.ChartAreas[0].AxisY.Maximum = 55;
                        chartData.ChartAreas[0].AxisY.Minimum = 0;
                        break;
                    case 1: // Altitude HAE [meters]
                    case 2: // Speed [knots]
                    case 3: // HDOP
                        chartData.Series[0].YValueType = ChartValueType.Double;
                        chartData.ChartAreas[0].AxisY.LabelStyle.Format = "F1";
                        // NaN lets the chart scale this axis automatically from the data.
                        chartData.ChartAreas[0].AxisY.Maximum = double.NaN;
                        chartData.ChartAreas[0].AxisY.Minimum = double.NaN;
                        break;
                    case 4: // SV In Use
                    case 5: // SV In View
                        chartData.Series[0].YValueType = ChartValueType.Double;
                        chartData.ChartAreas[0].AxisY.LabelStyle.Format = "F0";
                        chartData.ChartAreas[0].AxisY.Maximum = 48;
                        chartData.ChartAreas[0].AxisY.Minimum = 0;
                        break;
                    case 6: // Latitude [°]
                    case 7: // Longitude [°]
                        chartData.Series[0].YValueType = ChartValueType.Double;
                        // "F" uses the culture's default number of decimals.
                        chartData.ChartAreas[0].AxisY.LabelStyle.Format = "F";
                        chartData.ChartAreas[0].AxisY.Maximum = double.NaN;
                        chartData.ChartAreas[0].AxisY.Minimum = double.NaN;
                        break;

                }
            }
        }

        private void DataXComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_DataPlotOpen == true)
            {
                // As with Y, the points are cleared and the history is kept. No range is set for
                // X, so the X axis always scales to the data.
                chartData.Series[0].Points.Clear();
                chartData.ChartAreas[0].AxisX.Title = DataXComboBox.SelectedItem.ToString();
                m_dispXTypeSel = DataXComboBox.SelectedIndex;
                switch (m_dispXTypeSel)
                {
                    case 0: // Time
                        chartData.Series[0].XValueType = ChartValueType.DateTime;
                        chartData.ChartAreas[0].AxisX.LabelStyle.Format = "MM/dd/yyyy HH:mm:ss";
                        break;
                    case 1: // Altitude
                    case 2: // Speed
                    case 3: // HDOP
                        chartData.Series[0].XValueType = ChartValueType.Double;
                        chartData.ChartAreas[0].AxisX.LabelStyle.Format = "F1";
                        break;
                    case 4: // SVInUse
                    case 5: // SVInView
                        chartData.Series[0].XValueType = ChartValueType.Double;
                        chartData.ChartAreas[0].AxisX.LabelStyle.Format = "F0";
                        break;
                    case 6: // Latitude
                    case 7: // Longitude
                        chartData.Series[0].XValueType = ChartValueType.Double;
                        chartData.ChartAreas[0].AxisX.LabelStyle.Format = "F";
                        break;
                }
            }
        }

        private void toolStripMenuItemClearDataPlot_Click(object sender, EventArgs e)
        {
            ClearDataPlot();
        }

        /// <summary>
        /// Public so the owner can reset as well. Unlike the selection handlers, it clears both the
        /// stored samples and the chart points.
        /// </summary>
        public void ClearDataPlot()
        {
            m_listPosition.Clear();
            chartData.Series[0].Points.Clear();
        }

        // One point per GGA epoch (the call also comes on GSA): X/Y as chosen in the combo boxes
        public void UpdateDataPlots_Vs_Data(ref CNMEAParserWin32 nmeaParser)
        {
            try
            {
                // While the form is minimized, samples are neither plotted nor stored for later.
                if (m_DataPlotOpen == true && this.WindowState != FormWindowState.Minimized)
                {
                    NP_DATA_GGA gga;
                    NP_DATA_RMC rmc;
                    NP_DATA_GSV[] gsv = new NP_DATA_GSV[4];
                    nmeaParser.GetGPGGAData(out gga);
                    // Skips the sample when the newest stored one has the same hour, minute and
                    // second, because several sentences per epoch trigger this call. The date is
                    // not compared, and an empty list always proceeds.
                    if (m_listPosition.Count > 0)
                    {
                        CDateVsTimePosition last = m_listPosition[m_listPosition.Count - 1];
                        if (last.m_iHour == gga.nHour && last.m_iMinute == gga.nMinute && last.m_iSecond == gga.nSecond)
                            return;
                    }
                    nmeaParser.GetGPRMCData(out rmc);
                    nmeaParser.GetGPGSVData(out gsv[0]);
                    nmeaParser.GetGLGSVData(out gsv[1]);
                    nmeaParser.GetGAGSVData(out gsv[2]);
                    nmeaParser.GetBDGSVData(out gsv[3]);

                    // inView sums nTotalNumSatsInView across all four sets. A signal value counts
                    // only when its PRN is nonzero and its quality is positive, and the fill stops
                    // at index 190. Example: one set with qualities 40 and 30 plus a PRN 0 entry,
                    // and another set with a 0-quality satellite, give cnoCnt 2 with
                    // snrArray[0]=40 and snrArray[1]=30. Entries past cnoCnt keep values from
                    // earlier calls.
                    int inView = 0, cnoCnt = 0;
                    foreach (NP_DATA_GSV g in gsv)
                    {
                        inView += g.nTotalNumSatsInView;
                        foreach (NP_SAT_INFO sat in g.SatInfo)
                        {
                            if (sat.nPRN != 0 && sat.nSignalQuality > 0 && cnoCnt < snrArray.Length - 1)
                                snrArray[cnoCnt++] = sat.nSignalQuality;
                        }
                    }
                    // no RMC date received yet: date of the PC
                    DateTime date = (rmc.nYear > 0) ? new DateTime(rmc.nYear, rmc.nMonth, rmc.nDay) : DateTime.UtcNow.Date;
                    // The sample is stored before the point is built. If adding the point throws
                    // (for example, a time field out of range for DateTime), the sample stays in
                    // m_listPosition without a chart point.
                    CDateVsTimePosition pos = new CDateVsTimePosition(gga.dAltitudeEllipsoid, rmc.dGroundSpeed, gga.dHDOP,
                        gga.nNumOfSatsInUse, inView, gga.dLatitude, gga.dLongitude, date.Year, date.Month, date.Day,
                        gga.nHour, gga.nMinute, gga.nSecond, PriraLorFuncs.GetAverageVal(snrArray, cnoCnt));
                    m_listPosition.Add(pos);

                    // Index 0 is a placeholder, because Y index 0 means average CNo and X index 0
                    // means time, and both are taken separately. Indices 1 to 7 follow the combo
                    // item order. For example, Y=3 and X=1 plot HDOP against altitude.
                    double[] vals = { 0, pos.m_lAlt, pos.m_lSpeed, pos.m_lHDOP, pos.m_lSVsInUse, pos.m_lSVsInView, pos.m_lLatitude, pos.m_lLongitude };
                    double yVal = (m_dispYTypeSel == 0) ? pos.m_lAvrCNo : vals[m_dispYTypeSel];
                    if (m_dispXTypeSel == 0)
                        seriesData.Points.AddXY(new DateTime(pos.m_iYear, pos.m_iMonth, pos.m_iDay, pos.m_iHour, pos.m_iMinute, pos.m_iSecond), yVal);
                    else
                        seriesData.Points.AddXY(vals[m_dispXTypeSel], yVal);
                }
            }
            catch (Exception ex)
            {
                // This runs on every failing call, so a repeating error shows one box per epoch.
                MessageBox.Show("UpdateDataPlots_Vs_Data Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        private void chartData_MouseHover(object sender, EventArgs e)
        {
            // Delays are in milliseconds. The hint refers to the cursor selection enabled on both
            // axes.
            toolTipChart.AutoPopDelay = 5000;
            toolTipChart.InitialDelay = 100;
            toolTipChart.ReshowDelay = 500;
            toolTipChart.SetToolTip(chartData, "To zoom select a range on x/y-axis");
        }
        #endregion //Data PLots Controls

        private System.Windows.Forms.ToolStripTextBox toolStripTextBox3D;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox DataXComboBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDataPlot;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearDataPlot;
        private System.Windows.Forms.ToolTip toolTipChart;
        private System.Windows.Forms.ToolStrip toolStripDataCharts;
        private System.Windows.Forms.ToolStripLabel toolStripLabelX;
        private System.Windows.Forms.ToolStripLabel toolStripLabelY;
        private System.Windows.Forms.ToolStripComboBox DataYComboBox;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartData;
        private System.ComponentModel.IContainer components;
    }
}
