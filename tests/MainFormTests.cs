/*
 * Drives the main window through its menu as a user would. It opens views, replays a file into
 * them, restores the views that were open at the last exit, and saves window placement. It also
 * reads session flags from the registry and switches on engineering mode with a key sequence.
 * Several tests build a second MainForm to see what the first one saved. They tidy the saved state
 * (open-window flags, EngStartup) at the end so that later starts begin plain.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PriraLor.Tests
{
    // the main window as the program starts it: its menus open the views, replay into them, and it restores them
    [Collection("MainForm")]
    public class MainFormTests
    {
        static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.nmea");

        static ToolStripMenuItem Item(MainForm form, string text)
        {
            // Searches the whole menu tree, not only top-level items, and takes the first item
            // with that exact text; First throws if none matches.
            return form.MainMenuStrip.Items.Cast<ToolStripItem>().SelectMany(Flatten).First(m => m.Text == text);
        }

        static System.Collections.Generic.IEnumerable<ToolStripMenuItem> Flatten(ToolStripItem item)
        {
            // Separators and other non-menu items yield nothing; each menu item comes before its
            // own sub-items, depth first.
            ToolStripMenuItem menu = item as ToolStripMenuItem;
            if (menu == null)
                return Enumerable.Empty<ToolStripMenuItem>();
            return new[] { menu }.Concat(menu.DropDownItems.Cast<ToolStripItem>().SelectMany(Flatten));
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

        [Fact]
        public void ReplayFastPlaysTheFileIntoTheOpenView()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Item(form, "Navigation States").PerformClick();
                // The Panel_Status slot of WindowOpenStatus holds the character '1' once the view
                // is open.
                Assert.Equal((byte)'1', form.WindowOpenStatus[(int)WND_OPEN_STS_ID.Panel_Status]);
                int err = -1;
                form.dataSrc.ReplayFileCloseEvent += (s, e) => err = e.Param1;

                // what Setup > Replay does once the user has picked the file in its dialog
                DataSrc.m_NMEAParser32.StartInputNMEAThread();
                DataSrc.m_NMEAParser32.StartPropNMEAThread();
                Assert.True(form.dataSrc.fileIo.OpenReplayFile(Sample));
                // Clicking Fast starts playing the file opened just above.
                Item(form, "Fast").PerformClick();

                Assert.True(Pump(() => err >= 0, 10000));
                Assert.Equal(0, err);
                Form panel = form.MdiChildren.OfType<PanelStatusWnd>().Single();
                // 10:15:34 is the UTC time of the sample's last GGA epoch, expected in the panel
                // after the replay ends.
                Assert.True(Pump(() => panel.Controls.Find("tbUTCTime", true)[0].Text == "10:15:34", 2000));
                // The Comm Port item is expected to be enabled again once replay has finished.
                Assert.True(Item(form, "Comm Port").Enabled);
            }
        }

        [Fact]
        public void WindowsOpenAtExitComeBackAtTheNextStart()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Item(form, "NMEA Monitor").PerformClick();
                Item(form, "Data Overview").PerformClick();
                // Closing saves which views are open; the second form below reopens them on Show.
                form.Close();
            }
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.True(Pump(() => form.MdiChildren.Length == 2, 2000));
                Assert.Single(form.MdiChildren.OfType<NMEAMonitorWnd>());
                Assert.Single(form.MdiChildren.OfType<DataOverviewWnd>());
                // All open-window flags are reset to '0' before closing, so later MainForm starts
                // open no views.
                for (int i = 0; i < form.WindowOpenStatus.Length; i++)
                    form.WindowOpenStatus[i] = (byte)'0';
                form.Close();
            }
        }

        // a window's placement is kept in WindowStates.xml when it closes; minimized is not kept
        [Fact]
        public void MinimizedAtCloseIsSavedAsNormal()
        {
            using (MainForm main = new MainForm())
            using (Form form = new Form())
            {
                WindowPlacement placement = new WindowPlacement();
                placement.ParentName = "Test";
                placement.Parent = form;
                form.WindowState = FormWindowState.Minimized;
                // OnMove and OnClosing are called directly on a minimized form; the saved state is
                // read back under the key ParentName + "WindowState".
                placement.OnMove(form, EventArgs.Empty);   // Windows moves a window aside when it minimizes it
                placement.OnClosing(form, new System.ComponentModel.CancelEventArgs());
            }
            string file = SettingConfig.GetConfigFileNameWithPath(XMLFileType.WINDOWSTATES_File);
            System.Xml.XmlDocument doc = SettingConfig.GetXMLDocument(file);
            doc.Load(file);
            Assert.Equal(((int)FormWindowState.Normal).ToString(), XMLConfig.ReadFromConfigFile(doc, "TestWindowState"));
        }

        // the start reads the sessions from the registry: 1 marks session 0 busy, 0 marks it released
        [Fact]
        public void ReleasedSessionZeroIsNotBusy()
        {
            // The old registry value is kept here and written back at the end.
            string old = RegiControl.GetRegValueStr("Settings", "Session_0", "");
            RegiControl.SetRegValueStr("Settings", "Session_0", "0");
            Assert.False(new SessionControl().PopulateSessList());
            RegiControl.SetRegValueStr("Settings", "Session_0", "1");
            Assert.True(new SessionControl().PopulateSessList());
            RegiControl.SetRegValueStr("Settings", "Session_0", old);
        }

        [Fact]
        public void CtrlEThenThePasswordTurnsOnEngineeringModeForTheNextStart()
        {
            bool asked = false;
            // Answers every message box with Yes while the timer runs, and notes that one was
            // shown.
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 100 };
            yes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    asked = true;
                    box.DialogResult = DialogResult.Yes;   // the user answers Yes
                }
            };
            yes.Start();
            using (MainForm form = new MainForm())
            {
                form.Show();
                // OnKeyUp and OnKeyPress are protected, so they are invoked by reflection to raise
                // the keys on the form itself.
                MethodInfo onKeyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
                MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (char ch in "ENG_PW")
                    onKeyPress.Invoke(form, new object[] { new KeyPressEventArgs(ch) });   // not armed yet
                Assert.False(asked);
                // Ctrl+E arms the password entry; typing ENG_PW afterwards brings up the
                // confirmation box.
                onKeyUp.Invoke(form, new object[] { new KeyEventArgs(Keys.Control | Keys.E) });
                foreach (char ch in "ENG_PW")
                    onKeyPress.Invoke(form, new object[] { new KeyPressEventArgs(ch) });
                Assert.True(Pump(() => asked, 2000));
            }
            yes.Stop();
            using (MainForm form = new MainForm())
            {
                // The next MainForm starts in engineering mode: its title ends with _Eng and
                // Engineering Tools is enabled.
                Assert.EndsWith("_Eng", form.Text);
                Assert.True(Item(form, "Engineering Tools").Enabled);
            }
            string settings = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            System.Xml.XmlDocument doc = SettingConfig.GetXMLDocument(settings);
            doc.Load(settings);
            // EngStartup is written back to 0 so later starts are not in engineering mode.
            XMLConfig.WriteToConfigFile(doc, "EngStartup", "0");
            doc.Save(settings);
        }
    }
}
