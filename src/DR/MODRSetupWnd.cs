/*
 * Shows a live tilt plot for a sensor's raw accelerometer reading: a red marker on an X/Y angle
 * graph, plus labels with the angles and an orientation verdict. A caller pushes each new reading
 * through UpdateMOImuRaw, which stores it in m_IMURawData and forces the picture box to repaint.
 * The Paint handler then derives the angles, picks a zoom zone and redraws the graph with the
 * helper draw routines. Plot geometry (centre, tick spacing, pixels per degree, aspect ratio) is
 * computed once in the constructor and shared by every draw helper. The first paint only lays down
 * axes and a boundary circle, and readings are plotted from the next paint on.
 */
namespace PriraLor
{
    using System.Drawing;
    using System;
    using System.Windows.Forms;

    public partial class MODRSetupWnd : Form
    {
       /// <summary>   Delegate for closing event handler.   </summary>
        public delegate void MODRSetupWndClosingEvHandler(System.Object sender, FormClosingEventArgs e);
        /// <summary>   Add or Remove the Closing Event.   </summary>
        public event MODRSetupWndClosingEvHandler MODRSetupWndClosingEvent;

       protected void raise_MODRSetupWndClosingEvent(System.Object value0, FormClosingEventArgs value1)
       {
          // Copying the delegate to a local before the null check means a handler removed between
          // the check and the call cannot leave a null to invoke.
          MODRSetupWndClosingEvHandler c = MODRSetupWndClosingEvent;
          if (c != null) {
             c(value0, value1);
          }
       }

        public MODRSetupWnd()
        {
            // Stays false until every step below succeeds; if any step throws, the finally block
            // disposes the form before the exception leaves the constructor.
            bool constructed = false;
            try
            {
                this.InitializeComponent();

                this.m_RestoreWindow = new WindowPlacement();
                this.m_RestoreWindow.ParentName = "MODRSetupWnd";
                this.m_RestoreWindow.Parent = this;
                this.m_RestoreWindow.SettingPath = RegiControl.GetSettingFullPath();

                this.m_IMURawData = new DATA_MODRIMURAW();

                int centerOffset;
                Rectangle rectPt;
                // Measured from the picture box's client area, which excludes its 3D border.
                rectPt = this.picSensXYAngPlot.ClientRectangle;
                m_AngCenter = new Point(rectPt.Width / 2, rectPt.Height / 2); // set graph 0 point at center
                // Both operands are int, so the quotient is truncated before it is stored as a
                // double: a plot at least as wide as tall but less than twice as wide gives 1, and
                // a taller-than-wide one gives 0.
                m_AspectRatio = rectPt.Width / rectPt.Height;
                 // set one main ticks offset to about one twelfth of the smaller side.
                centerOffset = (int)(Math.Min(rectPt.Width / 12, rectPt.Height / 12) * 0.98);
                // Tick spacing in pixels, used on both axes; a 360 by 348 client area gives
                // min(30, 29) = 29, times 0.98 is 28.42, cast to 28, and the next line turns that
                // into 28*6/30 = 5.6 pixels per degree, so the sixth tick sits at 30 degrees.
                m_TicksSpan = centerOffset;
                 // six ticks span 30 degrees
                m_ScaleToPixBase = ((centerOffset * 6) / 30.0);

                m_XAng = -10;
                m_Circle = false;

                initDraw = true;
                // Zone checking starts enabled, so the plot zooms in near level from the first
                // reading.
                this.chbZoneCheck.Checked = true;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>   Clean up any resources being used.   </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // In a finally so the base form is still disposed even if disposing the
                    // component container throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Latest reading; it starts as an empty instance so the non-null check in UpdateMOImuRaw
        /// lets the first update through, and each update replaces it wholesale.
        /// </summary>
        DATA_MODRIMURAW m_IMURawData;


        /// <summary>   Initialises the component.   </summary>
 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MODRSetupWnd));
            this.picSensXYAngPlot = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblXAngVal = new System.Windows.Forms.Label();
            this.lblYAngVal = new System.Windows.Forms.Label();
            this.lblZAngVal = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chbZoneCheck = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbHorForw = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbVertDir = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picSensXYAngPlot)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picSensXYAngPlot
            // 
            this.picSensXYAngPlot.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.picSensXYAngPlot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSensXYAngPlot.Location = new System.Drawing.Point(1, 31);
            this.picSensXYAngPlot.MaximumSize = new System.Drawing.Size(364, 351);
            this.picSensXYAngPlot.Name = "picSensXYAngPlot";
            this.picSensXYAngPlot.Size = new System.Drawing.Size(364, 351);
            this.picSensXYAngPlot.TabIndex = 0;
            this.picSensXYAngPlot.TabStop = false;
            this.picSensXYAngPlot.Paint += new System.Windows.Forms.PaintEventHandler(this.picSensXYAngPlot_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(140, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Y-Angle (degree)";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Location = new System.Drawing.Point(371, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "X-Angle (degree)";
            // 
            // lblXAngVal
            // 
            this.lblXAngVal.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblXAngVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblXAngVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblXAngVal.Location = new System.Drawing.Point(52, 389);
            this.lblXAngVal.Name = "lblXAngVal";
            this.lblXAngVal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblXAngVal.Size = new System.Drawing.Size(60, 20);
            this.lblXAngVal.TabIndex = 7;
            this.lblXAngVal.Text = "X_Angle";
            this.lblXAngVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYAngVal
            // 
            this.lblYAngVal.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblYAngVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblYAngVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYAngVal.Location = new System.Drawing.Point(168, 389);
            this.lblYAngVal.Name = "lblYAngVal";
            this.lblYAngVal.Size = new System.Drawing.Size(60, 20);
            this.lblYAngVal.TabIndex = 8;
            this.lblYAngVal.Text = "Y_Angle";
            this.lblYAngVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZAngVal
            // 
            this.lblZAngVal.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblZAngVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZAngVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZAngVal.Location = new System.Drawing.Point(280, 389);
            this.lblZAngVal.Name = "lblZAngVal";
            this.lblZAngVal.Size = new System.Drawing.Size(60, 20);
            this.lblZAngVal.TabIndex = 9;
            this.lblZAngVal.Text = "Z_Ang";
            this.lblZAngVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 393);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "X_ang:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(126, 393);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Y_ang:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(236, 393);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Z_ang:";
            // 
            // chbZoneCheck
            // 
            this.chbZoneCheck.AutoSize = true;
            this.chbZoneCheck.Location = new System.Drawing.Point(7, 13);
            this.chbZoneCheck.Name = "chbZoneCheck";
            this.chbZoneCheck.Size = new System.Drawing.Size(85, 17);
            this.chbZoneCheck.TabIndex = 13;
            this.chbZoneCheck.Text = "Zone Check";
            this.chbZoneCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txbHorForw);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txbVertDir);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(465, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 92);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sensor Orientation";
            // 
            // txbHorForw
            // 
            this.txbHorForw.Location = new System.Drawing.Point(131, 54);
            this.txbHorForw.Name = "txbHorForw";
            this.txbHorForw.ReadOnly = true;
            this.txbHorForw.Size = new System.Drawing.Size(75, 20);
            this.txbHorForw.TabIndex = 4;
            this.txbHorForw.Text = "Correct direction";
            this.txbHorForw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Horizantal (Y direction)";
            // 
            // txbVertDir
            // 
            this.txbVertDir.BackColor = System.Drawing.SystemColors.Control;
            this.txbVertDir.Location = new System.Drawing.Point(131, 24);
            this.txbVertDir.Name = "txbVertDir";
            this.txbVertDir.ReadOnly = true;
            this.txbVertDir.Size = new System.Drawing.Size(75, 20);
            this.txbVertDir.TabIndex = 1;
            this.txbVertDir.Text = "Normal";
            this.txbVertDir.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Vertical (Z direction)";
            // 
            // MODRSetupWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(703, 414);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chbZoneCheck);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblZAngVal);
            this.Controls.Add(this.lblYAngVal);
            this.Controls.Add(this.lblXAngVal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picSensXYAngPlot);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(720, 452);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "MODRSetupWnd";
            this.Text = "MEMS-Only Setup Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MODRSetupWnd_FormClosing);
            this.Load += new System.EventHandler(this.MODRSetupWnd_Load);
            this.Resize += new System.EventHandler(this.MODRSetupWnd_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picSensXYAngPlot)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void MODRSetupWnd_Load(object sender, EventArgs e)
        {
            // Clears the designer placeholder texts; they stay blank until a paint with data fills
            // them, which is no earlier than the second paint because the first one only draws the
            // axes.
            this.lblXAngVal.Text = String.Empty;
            this.lblYAngVal.Text = String.Empty;
            this.lblZAngVal.Text = String.Empty;
            this.txbVertDir.Text = String.Empty;
            this.txbHorForw.Text = String.Empty;
        }

        private void MODRSetupWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Subscribers receive the same FormClosingEventArgs, so a handler that sets Cancel
            // keeps the window open.
            raise_MODRSetupWndClosingEvent(this, e);
        }

        public void UpdateMOImuRaw(NMEATELIT moNmea)
        {
            try
            {
                // Updates happen only while a reading is held; the value returned by
                // GetMODRImuRawData replaces it, so if that call ever returns null, this check
                // skips every later call.
                if (m_IMURawData != null)
                {
                    m_IMURawData = moNmea.GetMODRImuRawData();
                    // Refresh invalidates and repaints at once, so the Paint handler runs with the
                    // new reading before this method returns.
                    this.picSensXYAngPlot.Refresh();
                }
            }
            catch (Exception eveX)
            {
                // Any exception, including one from a null moNmea, is shown in a message box and
                // swallowed; the previous reading stays in place because the assignment never ran.
                MessageBox.Show("UpdateMOImuRaw Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }

                    private void picSensXYAngPlot_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Nothing is drawn while the window is minimized.
                if (this.WindowState != FormWindowState.Minimized)
                {

                    DATA_MODRIMURAW IMURawData;
                    ANG_VAL_ZONE Zone;
                    float xAng, yAng, zAng;

                    if (m_IMURawData != null)
                    {
                        IMURawData = m_IMURawData;
                        Graphics graph = e.Graphics;

                        Rectangle rectGrph = this.picSensXYAngPlot.ClientRectangle;

                        double scaleCons = m_ScaleToPixBase;

                        // The first paint after construction only draws the 30-degree axes and the
                        // 2-degree boundary circle, then clears the flag so each later paint plots
                        // the reading.
                        if (this.initDraw == true)
                        {
                            DrawAxes(graph, 30);
                            DrawBoundaryCircle(graph, m_AngCenter, scaleCons, 2);
                            this.initDraw = false;
                        }
                        else
                        {
                            float IMRawX = IMURawData.iAccX;
                            float IMRawY = IMURawData.iAccY;
                            float IMRawZ = IMURawData.iAccZ;

                            float dwSqrvalX, dwSqrvalY, dwSqrvalZ, dwSqrvalI;

                            // Acceleration per axes distribution.

                            dwSqrvalX = IMRawX;
                            dwSqrvalX *= dwSqrvalX;
                            dwSqrvalY = IMRawY;
                            dwSqrvalY *= dwSqrvalY;
                            dwSqrvalZ = IMRawZ;
                            dwSqrvalZ *= dwSqrvalZ;
                            dwSqrvalI = dwSqrvalY + dwSqrvalX + dwSqrvalZ;
                            float cartesianDistance = (float)Math.Sqrt(dwSqrvalI);

                            // An all-zero reading has no direction; returning here avoids dividing
                            // by zero, and leaves the border and axes undrawn for this paint.
                            if (cartesianDistance <= 0)
                            {
                                return;
                            }
                            double TempDoubleVal;
                            TempDoubleVal = IMRawX / cartesianDistance;
                            // Each angle is the arcsine of that axis's share of the total
                            // magnitude, converted to degrees with 3.141592 for pi; a reading of
                            // (174, 0, 985) has magnitude about 1000.25, so xAng is asin(0.174),
                            // about 10 degrees, and yAng is 0. The ratio stays within -1 to 1, so
                            // both angles lie between -90 and 90.
                            xAng = (float)(((float)Math.Asin(TempDoubleVal) * 180) / 3.141592);

                            TempDoubleVal = IMRawY / cartesianDistance;
                            yAng = (float)(((float)Math.Asin(TempDoubleVal) * 180) / 3.141592);

                            // overall tilt from both angles
                            zAng = (float)Math.Sqrt(yAng * yAng + xAng * xAng);

                            // With zone checking off, the plot stays on the 30-degree scale.
                            // Otherwise zAng picks the zoom: below 2 degrees gives ZONE_2, below 6
                            // gives ZONE_1, and anything else ZONE_0; xAng 3 and yAng 4 give zAng
                            // 5 and so ZONE_1.
                            if (this.chbZoneCheck.Checked == false)
                            {
                                Zone = ANG_VAL_ZONE.ZONE_0;
                            }
                            else
                            {
                                if ((zAng) < 2.0)
                                {
                                    Zone = ANG_VAL_ZONE.ZONE_2;
                                }
                                else if ((zAng) < 6.0)
                                {
                                    Zone = ANG_VAL_ZONE.ZONE_1;
                                }
                                else
                                {
                                    Zone = ANG_VAL_ZONE.ZONE_0;
                                }
                            }


                            // draw border around graph
                            Pen penRect = new Pen(Brushes.Gray);
                            penRect.Width = 2;
                            penRect.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
                            graph.DrawRectangle(penRect, rectGrph);
                            penRect.Dispose();

                            if (Zone == ANG_VAL_ZONE.ZONE_2)
                            {
                                SolidBrush brushZone2 = new SolidBrush(Color.LightGreen);

                                // Ten times the base scale keeps the six ticks at the same pixel
                                // positions but labels them up to 3 degrees: a base of 5.6 gives
                                // 56 pixels per degree, and 3 times 56 is 168 pixels, the same as
                                // six 28-pixel ticks.
                                scaleCons = m_ScaleToPixBase * 10;
                                // Radius 2 at this scale is a disc 4*56 = 224 pixels across,
                                // marking 2 degrees of tilt.
                                DrawRoundDish(graph, m_AngCenter, scaleCons, 2, brushZone2);
                                brushZone2.Dispose();
                                DrawAxes(graph, 3.0f);
                            }
                            else if (Zone == ANG_VAL_ZONE.ZONE_1)
                            {
                                SolidBrush brushZone1 = new SolidBrush(Color.Yellow);
                                // Five times the base scale puts 6 degrees at the sixth tick, so
                                // the yellow disc again spans a 2-degree radius.
                                scaleCons = m_ScaleToPixBase * 5;
                                DrawRoundDish(graph, m_AngCenter, scaleCons, 2, brushZone1);
                                brushZone1.Dispose();
                                DrawAxes(graph, 6.0f);
                            }
                            else
                            {
                                // Unzoomed scale: 30 degrees at the sixth tick, with a small brown
                                // circle at 2 degrees.
                                scaleCons = m_ScaleToPixBase;
                                DrawBoundaryCircle(graph, m_AngCenter, scaleCons, 2);
                                DrawAxes(graph, 30);
                            }

                            // Angles become pixel offsets at whichever scale the zone chose; Y is
                            // also multiplied by the aspect ratio to match the vertical tick
                            // spacing used in DrawAxes.
                            int valPlotX = ( int)(xAng * scaleCons);
                            int valPlotY = ( int)(m_AspectRatio * (yAng*scaleCons) );
                            Pen penAngle = new Pen(Brushes.Red);
                            SolidBrush brushAngle = new SolidBrush(Color.Red);
                            Point pointAngle = new Point();
                            pointAngle.X = m_AngCenter.X + valPlotX;
                            // Subtracted because screen Y grows downward, so a positive yAng plots
                            // above the centre.
                            pointAngle.Y = m_AngCenter.Y - valPlotY;
                            // A 2-unit marker scaled by 10, about 20 pixels across when the aspect
                            // ratio is 1.
                            Rectangle rectTic = GetRectToDrawAt( pointAngle, 10, 2, ( int )( m_AspectRatio * 2 ) );
                            graph.DrawEllipse( penAngle, rectTic );
                            graph.FillEllipse(brushAngle, rectTic);
                            penAngle.Dispose();
                            brushAngle.Dispose();

                            lblXAngVal.Text = (xAng).ToString("F3");
                            lblYAngVal.Text = (yAng).ToString("F3");
                            lblZAngVal.Text = (zAng).ToString("F3");

                            // A negative Z reading marks the sensor as inverted and a negative Y
                            // angle marks the horizontal direction as reversed; each flagged case
                            // is tinted MistyRose, and the other case goes back to the system
                            // control colour.
                            if (IMRawZ < 0)
                            {
                                txbVertDir.Text = "Inverted";
                                txbVertDir.BackColor = System.Drawing.Color.MistyRose;
                            }
                            else
                            {
                                txbVertDir.Text = "Normal";
                                txbVertDir.BackColor = System.Drawing.SystemColors.Control;
                            }

                            if (yAng < 0)
                            {
                                txbHorForw.Text = "Reversed";
                                txbHorForw.BackColor = System.Drawing.Color.MistyRose;
                            }
                            else
                            {
                                txbHorForw.Text = "Correct";
                                txbHorForw.BackColor = System.Drawing.SystemColors.Control;
                            }
                        }
                    }
                }
            }
            catch (Exception eveX)
            {
                // Drawing errors are shown and swallowed; since Paint runs on every refresh, an
                // error that repeats shows a box each time.
                MessageBox.Show("picSensXYAngPlot_Paint Error: " + "\r\n" +
                                 this.GetType().FullName + " " + eveX.Message);
            }
        }



        /// <summary>
        /// Draws both axes through m_AngCenter with six ticks each way, m_TicksSpan apart (the
        /// vertical spacing multiplied by m_AspectRatio), labelled in steps of maxVal/6: a maxVal
        /// of 30 gives 0, 5, ... 30 to the right and up, and negatives to the left and down.
        /// </summary>
        private void DrawAxes(Graphics graph, float maxVal)
        {
            Pen penAxes = new Pen(Brushes.Black);
            penAxes.Width = 1;
            penAxes.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;

            SolidBrush brushText = new SolidBrush(Color.Black);
            Font fontText = new Font("Microsoft Sans Serif", 8);

            float valJump = maxVal / 6.0f;

            Point ptPlot1, ptPlot2;
            ptPlot1 = new Point(0, m_AngCenter.Y);
            // Twice the centre X reaches the plot's width, less the pixel lost by the integer
            // halving when the width is odd.
            ptPlot2 = new Point(m_AngCenter.X * 2, m_AngCenter.Y);
            graph.DrawLine(penAxes, ptPlot1, ptPlot2);


            StringFormat stringFormatH = new StringFormat();
            stringFormatH.FormatFlags = StringFormatFlags.NoClip;
            stringFormatH.LineAlignment = StringAlignment.Near;
            stringFormatH.Alignment = StringAlignment.Center;

            int valCount;
            RectangleF rectLabel;
            float valMark;
            string sValue;

            // Starts at 0 so the centre tick and its "0" label are drawn once here; the other
            // three loops start at 1 so they don't repeat it.
            for (valCount = 0; valCount < 7; valCount++)
            {
                ptPlot1 = new Point(m_AngCenter.X + (m_TicksSpan * valCount), m_AngCenter.Y - 4);
                ptPlot2 = new Point(m_AngCenter.X + (m_TicksSpan * valCount), m_AngCenter.Y + 4);
                graph.DrawLine(penAxes, ptPlot1, ptPlot2); // draw tick mark

                // write the tick value
                valMark = valCount * valJump;
                // No format string is given, so 3/6 is written as 0.5, using the current culture's
                // decimal separator.
                sValue = valMark.ToString();
                rectLabel = GetRectToWriteOnX(ptPlot2, 20, 4);
                graph.DrawString(sValue, fontText, brushText, rectLabel, stringFormatH);
            }

            for ( valCount = 1; valCount < 7; valCount++)
            {
                ptPlot1 = new Point(m_AngCenter.X - (m_TicksSpan * valCount), m_AngCenter.Y - 4);
                ptPlot2 = new Point(m_AngCenter.X - (m_TicksSpan * valCount), m_AngCenter.Y + 4);
                graph.DrawLine(penAxes, ptPlot1, ptPlot2); // draw tick mark

                // write the tick value
                valMark = -(valCount * valJump);
                sValue = valMark.ToString();
                rectLabel = GetRectToWriteOnX(ptPlot2, 20, 4);
                graph.DrawString(sValue, fontText, brushText, rectLabel, stringFormatH);
            }

            ptPlot1 = new Point(m_AngCenter.X, 0);
            ptPlot2 = new Point(m_AngCenter.X, m_AngCenter.Y * 2);
            graph.DrawLine(penAxes, ptPlot1, ptPlot2);

            StringFormat stringFormatV = new StringFormat();
            stringFormatV.FormatFlags = StringFormatFlags.NoClip;
            stringFormatV.LineAlignment = StringAlignment.Near;
            stringFormatV.Alignment = StringAlignment.Near;

            for ( valCount = 1; valCount < 7; valCount++)
            {
                // The cast truncates after the aspect ratio is applied, so vertical ticks can land
                // a pixel off the exact multiple.
                ptPlot1 = new Point( m_AngCenter.X  - 4 , ( int)( m_AngCenter.Y - (m_TicksSpan * valCount * m_AspectRatio ) ) );
                ptPlot2 = new Point( m_AngCenter.X  + 4 , ( int)( m_AngCenter.Y - (m_TicksSpan * valCount * m_AspectRatio ) ) );
                graph.DrawLine(penAxes, ptPlot1, ptPlot2); // draw tick mark

                // write the tick value
                valMark = valCount * valJump;
                sValue = valMark.ToString();
                rectLabel = GetRectToWriteOnY(ptPlot2, 20, 4);
                graph.DrawString(sValue, fontText, brushText, rectLabel, stringFormatV);
            }

            for ( valCount = 1; valCount < 7; valCount++)
            {
                ptPlot1 = new Point( m_AngCenter.X - 4, ( int)( m_AngCenter.Y + ( m_TicksSpan * valCount * m_AspectRatio) ) );
                ptPlot2 = new Point( m_AngCenter.X + 4, ( int)( m_AngCenter.Y + ( m_TicksSpan * valCount * m_AspectRatio) ) );
                graph.DrawLine( penAxes, ptPlot1, ptPlot2); // draw tick mark

                // write the tick value
                valMark = -(valCount * valJump);
                sValue = valMark.ToString();
                rectLabel = GetRectToWriteOnY(ptPlot2, 20, 4);
                graph.DrawString(sValue, fontText, brushText, rectLabel, stringFormatV);
            }
            penAxes.Dispose();
            brushText.Dispose();
            fontText.Dispose();
            stringFormatH.Dispose();
            stringFormatV.Dispose();
        }

        /// <summary>
        /// Outlines a circle whose radius is given in degrees: the diameter 2*radius is scaled by
        /// scal pixels per degree, so radius 2 at 5.6 gives int(4*5.6) = 22 pixels, with the height
        /// multiplied by the aspect ratio.
        /// </summary>
        private void DrawBoundaryCircle(Graphics graph, Point cntr, double scal, double radius)
        {
            Pen penZone = new Pen(Brushes.Brown);
            penZone.Width = 2;
            penZone.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;
            // Truncates a fractional radius before scaling.
            int diameter = (int)(radius * 2);
            Rectangle rectZone = GetRectToDrawAt( cntr, scal, diameter, ( int)( m_AspectRatio * diameter) );
            graph.DrawEllipse(penZone, rectZone);
            penZone.Dispose();
        }

        private void DrawRoundDish(Graphics graph, Point cntr, double scal, double radius, SolidBrush brush)
        {
            Pen penZone = new Pen(Brushes.Brown);
            penZone.Width = 2;
            penZone.LineJoin = System.Drawing.Drawing2D.LineJoin.Miter;

            int diameter = (int)(radius * 2);
            Rectangle rectZone = GetRectToDrawAt( cntr, scal, diameter, ( int)( m_AspectRatio * diameter) );
            graph.DrawEllipse(penZone, rectZone);
            // The fill uses half a pixel per degree less, so for diameter 4 it is 2 pixels smaller
            // each way and lies inside the outline, covering its inner half.
            Rectangle rectZoneCenter = GetRectToDrawAt( cntr, scal - 0.5, diameter, ( int)( m_AspectRatio * diameter) );
            graph.FillEllipse(brush, rectZoneCenter);
            penZone.Dispose();
        }

        // rectangle of (width x height) * scal pixels centred at the given point
        private Rectangle GetRectToDrawAt(Point cntr, double scal, int width, int height)
        {
            // Both casts truncate, and the halving below is integer, so an odd size leans one
            // pixel toward the bottom-right.
            int pixWidth = (int)(width * scal);
            int pixHeight = (int)(height * scal);
            return new Rectangle(cntr.X - pixWidth / 2, cntr.Y - pixHeight / 2, pixWidth, pixHeight);
        }

        // label box centred below an X-axis tick end, gap pixels under it
        private RectangleF GetRectToWriteOnX(Point ptTick, int size, int gap)
        {
            // For size 20 this is a 40 by 20 box, horizontally centred on the tick and starting
            // gap pixels below the tick's lower end.
            return new RectangleF(ptTick.X - size, ptTick.Y + gap, size * 2, size);
        }

        // label box right of a Y-axis tick end, gap pixels beside it, centred on the tick
        private RectangleF GetRectToWriteOnY(Point ptTick, int size, int gap)
        {
            return new RectangleF(ptTick.X + gap, ptTick.Y - size / 2, size * 2, size);
        }

        private void MODRSetupWnd_Resize(object sender, EventArgs e)
        {
            // Repaints the form and its child controls; the plot geometry set in the constructor
            // is not recomputed, so the drawing keeps its original scale.
            this.Refresh();
        }

        int m_XAng, m_YAng;
        /// <summary>
        /// Pixel origin of the graph, shared by the Paint handler and all the draw helpers.
        /// </summary>
        Point m_AngCenter;
        int m_TicksSpan;
        /// <summary>
        /// Pixels per degree at the 30-degree scale; the zoom zones multiply it by 5 or 10.
        /// </summary>
        double m_ScaleToPixBase;
        bool m_Circle;
        double m_AspectRatio;
        /// <summary>
        /// True only until the first paint has drawn the initial axes.
        /// </summary>
        bool initDraw;

        WindowPlacement m_RestoreWindow;

        PictureBox picSensXYAngPlot;

        Label lblXAngVal;
        Label lblYAngVal;
        Label lblZAngVal;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.CheckBox chbZoneCheck;
        System.Windows.Forms.GroupBox groupBox1;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.TextBox txbHorForw;
        System.Windows.Forms.TextBox txbVertDir;
        private System.ComponentModel.IContainer components = null;
    }
	}
