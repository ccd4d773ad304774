using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PriraLor.Tests
{
    // LoopIt! Test opened from the menu of a MainForm connected to the receiver stand-in (stubs/receiver.py streaming
    // data/sample.nmea); the simulator stand-in (libSpGenDLL.so) records its commands in a file.
    [Collection("MainForm")]
    public class LoopItTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "priralor-loopit-" + Guid.NewGuid().ToString("N"));
        readonly string m_TestLog, m_SimLog, m_CmdLog;
        readonly Process m_Receiver;
        readonly MainForm m_Form;
        readonly LoopItWnd m_Wnd;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so boxes are closed only while a Pump call
        /// runs the message loop.
        /// </summary>
        readonly System.Windows.Forms.Timer m_BoxCloser = new System.Windows.Forms.Timer();
        readonly List<string> m_Boxes = new List<string>();

        public LoopItTests()
        {
            Directory.CreateDirectory(m_Dir);
            m_TestLog = Path.Combine(m_Dir, "loopit.csv");
            m_SimLog = Path.Combine(m_Dir, "sim.log");
            m_CmdLog = Path.Combine(m_Dir, "cmd.log");
            Environment.SetEnvironmentVariable("SPGEN_LOG", m_SimLog);
            string port = Path.Combine(m_Dir, "ttyUSB9");
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output directory to the one that holds stubs/receiver.py.
            while (!File.Exists(Path.Combine(root, "stubs", "receiver.py")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.nmea");
            m_Receiver = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "receiver.py") + "\" \"" +
                                                            sample + "\" --link " + port + " --log " + m_CmdLog) { UseShellExecute = false });
            Assert.True(Pump(() => File.Exists(port), 5000));

            // message boxes (the test's "complete" notice) are answered and remembered
            m_BoxCloser.Interval = 100;
            m_BoxCloser.Tick += (s, e) =>
            {
                // Boxes are matched by type name. ToList takes a snapshot because closing a form
                // changes OpenForms during the loop. Only titles are kept, so m_Boxes lists titles
                // such as "Information".
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    m_Boxes.Add(f.Text);
                    f.Close();
                }
            };
            m_BoxCloser.Start();

            m_Form = new MainForm();
            m_Form.Show();
            Assert.True(m_Form.dataSrc.OpenCommPort(port, "9600", "SL869-V2", Parity.None, 8, StopBits.One),
                        "open the pty (run with LD_PRELOAD=<output>/libptyshim.so)");
            // Waits up to 1 s for the settings file to appear after the port opens, then 300 ms
            // more, before the menu is used.
            Assert.True(Pump(() => File.Exists(SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File)), 1000));
            Pump(() => false, 300);
            // Only the direct drop-down items of each top-level menu are searched; First throws if
            // no "LoopIt! Test" item exists.
            m_Form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                  .First(m => m.Text == "LoopIt! Test").PerformClick();
            m_Wnd = m_Form.loopItWnd;
            Assert.NotNull(m_Wnd);

            // the log file the user picks in the dialog Start opens
            Assert.True(m_Form.dataSrc.fileIo.OpenTestModeRecordFile(m_TestLog));
            Set("tbxSimPCName", "localhost");
        }

        public void Dispose()
        {
            // The window, port and form go first, then the box timer, the stub and finally the
            // directory with all three logs.
            m_Wnd.Close();
            m_Form.dataSrc.CloseCommPort();
            m_Form.Dispose();
            m_BoxCloser.Stop();
            m_Receiver.Kill();
            Directory.Delete(m_Dir, true);
        }

        static bool Pump(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        void Set(string name, object val)
        {
            // Controls[name] looks only among the window's direct children and returns null for an
            // unknown name, which then throws at c.Text.
            Control c = m_Wnd.Controls[name];
            // NumericUpDown values go through Convert.ToDecimal, so ints and doubles both work.
            // Combo boxes need a boxed int index, and any other control gets a string as its text.
            if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(val);
            else if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)val;
            else c.Text = (string)val;
        }

        string[] Lines(string file)
        {
            // A log that has not been written yet reads as no lines, so polls on it simply stay
            // false.
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        // mode 7: mute, wait the mute seconds, restore the level, reset the receiver, log the re-acquisition row
        [Fact]
        public void TestMode7MutesWaitsResetsAndLogsReacquisition()
        {
            Set("cbxTestMode", 0);
            Set("cbxResetType", 0);
            Set("nudLoopCount", 1);
            Set("nudSigMuteSec", 1);
            Set("nudStartPwr", -135);
            ((Button)m_Wnd.Controls["btnStart"]).PerformClick();

            Assert.True(Pump(() => m_Boxes.Count > 0, 10000));
            Assert.Equal(new[] { "Information" }, m_Boxes);
            // The first nine characters of each simulator record are dropped before comparing.
            string[] sim = Lines(m_SimLog).Select(l => l.Substring(9)).ToArray();
            // Expected order for one loop: open, a first control, the level on three PWR channels,
            // a control carrying the mute seconds (1), the level again, a last control and close.
            Assert.Equal(new[] { "localhost OPEN 0 localhost", "localhost CTRL 1 ",
                                 "localhost PWR 0 -135.0", "localhost PWR 1 -135.0", "localhost PWR 2 -135.0",
                                 "localhost CTRL 3 1",
                                 "localhost PWR 0 -135.0", "localhost PWR 1 -135.0", "localhost PWR 2 -135.0",
                                 "localhost CTRL 2 ", "localhost CLOSE 0 " }, sim);
            // Exactly one $PMTK101*32 reaches the receiver during the loop.
            Assert.Single(Lines(m_CmdLog), l => l.Contains("$PMTK101*32"));
            string[] log = Lines(m_TestLog);
            Assert.Equal("Seq#, PC Time, Type, Data Tag, Re-acq Sec", log[1]);
            string[] row = log[2].Split(',');
            Assert.Equal(new[] { "1", "REACQ", "FIXTYPE_VALID" }, new[] { row[0], row[2], row[3] });
            // Column 4, the re-acquisition time in seconds, is parsed with the invariant culture
            // and must lie between 0.1 and 10.
            Assert.InRange(double.Parse(row[4], System.Globalization.CultureInfo.InvariantCulture), 0.1, 10.0);
            Assert.StartsWith("Log file closed at:", log[3]);
        }

        // mode 8: after the first fix, one row per level from the start level down to the stop level, then done
        [Fact]
        public void TestMode8StepsPowerDownToStopLevel()
        {
            Set("cbxTestMode", 1);
            Set("nudLoopCount", 1);
            Set("nudStartPwr", -130);
            Set("nudStopPwr", -130.5);
            Set("cbxPwrStep", (int)SIM_SIGSTEP_SIZE.SIZE_0_5);
            ((Button)m_Wnd.Controls["btnStart"]).PerformClick();

            Assert.True(Pump(() => m_Boxes.Count > 0, 25000));
            // With start -130, stop -130.5 and a 0.5 step, PWR 0 is set to exactly two levels.
            Assert.Equal(new[] { "-130.0", "-130.5" },
                         Lines(m_SimLog).Where(l => l.Contains(" PWR 0 ")).Select(l => l.Split(' ').Last()).ToArray());
            // Rows start at the third line; columns 2 and 3 are joined back with a comma.
            string[] rows = Lines(m_TestLog).Skip(2).Take(2).Select(l => string.Join(",", l.Split(',').Skip(2).Take(2))).ToArray();
            Assert.Equal(new[] { "NAV,-130.0dBm", "NAV,-130.5dBm" }, rows);
            Assert.StartsWith("Log file closed at:", Lines(m_TestLog)[4]);
            string[] cols = Lines(m_TestLog)[2].Split(',');
            Assert.True(int.Parse(cols[6]) > 0 && int.Parse(cols[9]) > 0 && cols[12] == "0");   // GPS, GLONASS tracked; no BeiDou
        }

        // Stop during the mute: no level restore, no reset and no logging follow, and the test can start again
        [Fact]
        public void StopMidwayLeavesNothingRunning()
        {
            Set("cbxTestMode", 0);
            Set("nudSigMuteSec", 1);
            ((Button)m_Wnd.Controls["btnStart"]).PerformClick();
            // Stop is clicked once the mute control has reached the simulator record.
            Assert.True(Pump(() => Lines(m_SimLog).Any(l => l.Contains(" CTRL 3 ")), 3000));
            ((Button)m_Wnd.Controls["btnStop"]).PerformClick();
            int simCount = Lines(m_SimLog).Length;

            Pump(() => false, 2500);
            // After 2.5 s, nothing more has been sent to the simulator, and its last record is the
            // close.
            Assert.Equal(simCount, Lines(m_SimLog).Length);
            Assert.EndsWith("CLOSE 0 ", Lines(m_SimLog).Last());
            Assert.DoesNotContain(Lines(m_CmdLog), l => l.Contains("$PMTK10"));
            // The test log holds only its closing line, so no result row was written.
            Assert.StartsWith("Log file closed at:", Assert.Single(Lines(m_TestLog)));
            Assert.True(m_Wnd.Controls["btnStart"].Enabled);
            Assert.Empty(m_Boxes);
        }
    }
}
