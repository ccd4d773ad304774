/*
 * Checks the display windows against one fixed epoch. A MainForm's DataSrc parses the epoch into
 * the shared static DataSrc.m_NMEAParser32, which is then passed by ref to each window's update
 * method, and the tests read the resulting control values by name. Epoch holds sentences without
 * checksums and Nmea appends them, so an edited sentence stays valid. The monitor, custom-filter,
 * map and reference-position windows are driven directly, and the filter test restores the filter
 * file whether it passes or fails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using PriraLor;
using Xunit;

namespace PriraLor.Tests
{
    [Collection("MainForm")]
    public class ViewsATests
    {
        // one epoch as the receiver sends it
        static readonly string[] Epoch = {
            "$GPGGA,123519.00,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,",
            "$GPGSA,A,3,04,05,09,12,,,,,,,,,2.5,1.3,2.1",
            "$GPGSV,1,1,04,04,40,083,46,05,17,308,41,09,07,344,39,12,77,117,44",
            "$GPRMC,123519.00,A,4807.038,N,01131.000,E,022.4,084.4,230324,003.1,W" };

        /// <summary>
        /// XORs every character after the leading '$' and appends two uppercase hex digits; for
        /// "$A" this gives 0x41, so the result is "$A*41".
        /// </summary>
        static string Nmea(string body)
        {
            int cs = 0;
            for (int i = 1; i < body.Length; i++) cs ^= body[i];
            return body + "*" + cs.ToString("X2");
        }

        // feeds the epoch through the MainForm's DataSrc and returns the parser MainForm passes to the windows
        static CNMEAParserWin32 ParsedEpoch(MainForm form)
        {
            // Sentences go in the receiver's order, GGA, GSA, GSV, RMC, so the RMC that closes the
            // epoch comes last.
            foreach (string s in Epoch)
                form.dataSrc.ProcessValidData(Nmea(s), false);
            return DataSrc.m_NMEAParser32;
        }

        /// <summary>
        /// Searches nested controls as well; [0] throws when no control has that name.
        /// </summary>
        static string Text(Form f, string name)
        {
            return f.Controls.Find(name, true)[0].Text;
        }

        [Fact]
        public void PanelStatus_ShowsEpochSnapshot()
        {
            using (MainForm form = new MainForm())
            using (PanelStatusWnd w = new PanelStatusWnd(DataSrc.m_NMEAParser32))
            {
                CNMEAParserWin32 p = ParsedEpoch(form);
                // TTFF and fix type come from the caller, not from the parsed sentences.
                w.UpdatePanelStatus(ref p, 31.5, NMEA_GGA_FIXTYPE.FIXTYPE_VALID);
                Assert.Equal("12:35:19", Text(w, "tbUTCTime"));
                // 230324 gives 23/03/2024, and 123519.00 gives 12:35:19; 4807.038,N gives 48 +
                // 7.038/60 = 48.1173.
                Assert.Equal("23/03/2024", Text(w, "tbUTCDate"));
                Assert.Equal("VALID", Text(w, "tbFixType"));
                Assert.Equal("3D", Text(w, "tbFixMode"));
                // Expected numbers are formatted in the current culture, as the window formats
                // them, so the decimal separator does not matter.
                Assert.Equal(31.5.ToString("F3"), Text(w, "tbTTFF"));
                Assert.Equal(48.1173.ToString("F6"), Text(w, "tbLatitude"));
                Assert.Equal(545.4.ToString("F1"), Text(w, "tbAltitude"));
                Assert.Equal(22.4.ToString("F1"), Text(w, "tbSpeed"));
                Assert.Equal(2.5.ToString("F1"), Text(w, "tbPDOP"));
                // Satellites used (8) come from GGA, and satellites in view (4) from GSV.
                Assert.Equal("8", Text(w, "tbSatsUsed"));
                Assert.Equal("4", Text(w, "tbSatsInView"));
                w.ClearPanelStatusData();
                Assert.Equal("", Text(w, "tbLatitude"));
            }
        }

        [Fact]
        public void DataOverview_ShowsFieldsAndPerConstellationStats()
        {
            using (MainForm form = new MainForm())
            using (DataOverviewWnd w = new DataOverviewWnd(DataSrc.m_NMEAParser32))
            {
                CNMEAParserWin32 p = ParsedEpoch(form);
                w.UpdateDataOverview(ref p);
                DataGridView fields = (DataGridView)w.Controls.Find("dgFields", true)[0];
                DataGridView sats = (DataGridView)w.Controls.Find("dgSatsUse", true)[0];
                // Row indices are fixed positions: 0 is UTC time, 10 is the GSA mode, 17 the RMC
                // status and 21 the course, 084.4 shown as 84.4.
                Assert.Equal("12:35:19", fields.Rows[0].Cells[1].Value);
                Assert.Equal("A", fields.Rows[10].Cells[1].Value);        // GSA mode
                Assert.Equal("A", fields.Rows[17].Cells[1].Value);        // RMC status
                Assert.Equal(84.4.ToString("F1"), fields.Rows[21].Cells[1].Value);
                // GPS: used 4, in view 4, CNo 39 / 42.5 / 46
                Assert.Equal(new object[] { "GPS", "4", "4", "39", 42.5f.ToString("F1"), "46" },
                             new object[] { sats.Rows[0].Cells[0].Value, sats.Rows[0].Cells[1].Value, sats.Rows[0].Cells[2].Value,
                                            sats.Rows[0].Cells[3].Value, sats.Rows[0].Cells[4].Value, sats.Rows[0].Cells[5].Value });
                // The second constellation has no GSV in the epoch, so its in-view count is 0.
                Assert.Equal("0", sats.Rows[1].Cells[2].Value);
            }
        }

        [Fact]
        public void DataPlots_AddsOnePointPerEpoch_ForChosenXY()
        {
            using (MainForm form = new MainForm())
            using (DataPlots w = new DataPlots(DataSrc.m_NMEAParser32))
            {
                CNMEAParserWin32 p = ParsedEpoch(form);
                w.Show();   // the chart takes points once loaded
                Chart chart = (Chart)w.Controls.Find("chartData", true)[0];
                // One update comes from the RMC; the existing note explains the second call.
                w.UpdateDataPlots_Vs_Data(ref p);
                w.UpdateDataPlots_Vs_Data(ref p);   // the GSA of the same epoch adds nothing
                // The single point's Y matches the GPS mean C/N0, (46 + 41 + 39 + 44) / 4 = 42.5,
                // and its X is the epoch's UTC date and time as an OLE Automation date.
                Assert.Equal(42.5, Assert.Single(chart.Series[0].Points).YValues[0], 3);
                Assert.Equal(new DateTime(2024, 3, 23, 12, 35, 19).ToOADate(), chart.Series[0].Points[0].XValue, 6);
                w.Close();
            }
        }

        [Fact]
        public void NMEAMonitor_LogsRxAndTx_PausesAndCopiesHeader()
        {
            using (NMEAMonitorWnd w = new NMEAMonitorWnd(null))
            {
                w.Show();
                RichTextBox rtb = (RichTextBox)w.Controls.Find("rtbNMEAMonitor", true)[0];
                string gga = Nmea(Epoch[0]);
                w.WriteRcTBoxRx(gga + "\r\n", Color.Blue, DATA_DIRECTION.DIR_RX);
                // The Tx event is invoked on the window's UI thread; it returns the sent text
                // without its CR LF, and the text is also added to the monitor as a line.
                string sent = (string)w.Invoke(w.PostRcTBoxTxRxEvent, new object[] { new StringTypeEventArgs("$PMTK101*32\r\n", 13) });
                Assert.Equal("$PMTK101*32", sent);
                // The trailing empty line comes from the final line break.
                Assert.Equal(new[] { gga, "$PMTK101*32", "" }, rtb.Lines);

                ((ToolStripButton)((ToolStrip)w.Controls.Find("toolStripMonitor", true)[0]).Items["tsbPause"]).PerformClick();
                // While paused, incoming lines are dropped, not buffered, so after resuming the
                // third line is the one received after the pause.
                w.WriteRcTBoxRx("$GPGSV,paused", Color.Blue, DATA_DIRECTION.DIR_RX);
                w.ReleaseViewPause();
                w.WriteRcTBoxRx("$GPRMC,resumed", Color.Blue, DATA_DIRECTION.DIR_RX);
                Assert.Equal("$GPRMC,resumed", rtb.Lines[2]);

                string copied = null;
                w.CopyMsgToCustomFilterEvent = (s, e) => copied = e.StrStr;
                // With the caret on the first line, the first context-menu item raises the copy
                // event with that line, the full GGA sentence.
                rtb.Select(0, 0);
                rtb.ContextMenuStrip.Items[0].PerformClick();
                Assert.Equal(gga, copied);
                w.Close();
            }
        }

        [Fact]
        public void CustomMonitor_ShowsOnlyFilteredHeaders_AndKeepsFilter()
        {
            // the empty filter file the session creates
            string filterFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.CUSTFILT_File);
            // A filter file with an empty root, written before each window loads it.
            string empty = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<ParameterSettings></ParameterSettings>\r\n";
            File.WriteAllText(filterFile, empty);
            try
            {
                using (CustomMonitorWnd w = new CustomMonitorWnd(null))
                {
                    RichTextBox rtb = (RichTextBox)w.Controls.Find("rtbCustomMonitor", true)[0];
                    // Adding the header both filters the view and saves it to the filter file.
                    w.CopyMsgToFilter("$GPGSA");
                    foreach (string s in Epoch)
                        w.WriteRcTBoxCustom(Nmea(s), Color.Blue);
                    w.WriteRcTBoxCustom("$GPGSAX,1", Color.Blue);    // header must match exactly
                    // Only the GSA passes the filter; the GSAX line is rejected because the header
                    // must match exactly.
                    Assert.Equal(new[] { Nmea(Epoch[1]), "" }, rtb.Lines);
                }
                using (CustomMonitorWnd w = new CustomMonitorWnd(null))  // the filter is kept in CustomMsg_Filter.xml
                {
                    RichTextBox rtb = (RichTextBox)w.Controls.Find("rtbCustomMonitor", true)[0];
                    w.WriteRcTBoxCustom(Nmea(Epoch[1]), Color.Blue);
                    Assert.Single(rtb.Lines, Nmea(Epoch[1]));

                    ListBox lb = (ListBox)w.Controls.Find("lbFilter", true)[0];     // Remove takes it out of the list and the file
                    Assert.Contains("$GPGSA", File.ReadAllText(filterFile));
                    // Selecting the item and clicking Remove must empty the list and drop the
                    // header from the file.
                    lb.SelectedItem = "$GPGSA";
                    ((ToolStrip)w.Controls.Find("toolStripCustom", true)[0]).Items["tsbRemove"].PerformClick();
                    Assert.Empty(lb.Items);
                    Assert.DoesNotContain("$GPGSA", File.ReadAllText(filterFile));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so later tests start with an empty filter.
                File.WriteAllText(filterFile, empty);
            }
        }

        [Fact]
        public void MapWnd_ShowsPositionOnMap()
        {
            using (MapWnd w = new MapWnd())
            {
                // The position is passed as "lat,lon"; the status strip's first item shows the map
                // query built from it.
                w.LaunchWebBrowsThread("48.117300,11.516667");
                StatusStrip ss = (StatusStrip)w.Controls.Find("statusStripMap", true)[0];
                Assert.Contains("maps?q=48.117300,11.516667", ss.Items[0].Text);
            }
        }

        [Fact]
        public void ReferencePos_OK_RaisesPosition_AndDefaultIsPrefilledNextTime()
        {
            using (MainForm form = new MainForm())
            {
                ReferencePosEventArgs got = null;
                using (ReferencePosWnd w = new ReferencePosWnd(form, "48.1173", "11.516667"))
                {
                    // Subscribed before OK is clicked, because the event is raised as part of the
                    // click.
                    w.ReferencePosOKEvent += (s, e) => got = e;
                    w.Show();
                    ((CheckBox)w.Controls.Find("chbSetDefault", true)[0]).Checked = true;
                    ((Button)w.Controls.Find("btnOK", true)[0]).PerformClick();
                }
                // The window passes back the strings it was given; Def is true because Set Default
                // was checked, and Enb is true as well.
                Assert.Equal(new object[] { "48.1173", "11.516667", true, true }, new object[] { got.Lat, got.Lon, got.Enb, got.Def });
                // opened from the menu (no position): the saved default through MainForm.LoadRefPosDefaults
                using (ReferencePosWnd w = new ReferencePosWnd(form, "", ""))
                {
                    Assert.Equal("48.1173", Text(w, "tbRefLat"));
                    Assert.Equal("11.516667", Text(w, "tbRefLon"));
                    Assert.True(((CheckBox)w.Controls.Find("chbSetDefault", true)[0]).Checked);
                }
            }
        }
    }
}
