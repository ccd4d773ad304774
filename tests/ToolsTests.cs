/*
 * Drives the program's tool windows from xUnit the way the menu does. Most tests build a shown
 * MainForm, call its private click handlers by reflection, and read private fields and controls to
 * check the windows, the files written and what reached a pseudo-terminal. Serial output goes to a
 * socat pty whose writes land in cmd.log, so the order of commands sent to the receiver can be
 * asserted. File dialogs are answered by a polling WinForms timer, and Pump keeps the message loop
 * running while a test waits for queued work. Tests that create ports, sessions or files remove
 * them afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PriraLor.Tests
{
    // Sessions, Convert and the EPO Host Manager, opened through MainForm's menu handlers as the program does
    public class ToolsTests
    {
        /// <summary>
        /// The caller owns the returned form and disposes it with using, which also disposes its
        /// child windows.
        /// </summary>
        static MainForm NewForm()
        {
            MainForm form = new MainForm();
            form.Show();    // its MDI children load only when it is shown
            return form;
        }

        /// <summary>
        /// Polls done about every 10 ms and processes Windows messages in between, so timers and
        /// queued UI callbacks on the test thread can run. It returns done() once more after the
        /// loop, so a condition met right at the deadline still counts; with ms = 5000 it gives up
        /// after about 5 s and returns false.
        /// </summary>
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

        /// <summary>
        /// Finds an instance method by name, public or not, and invokes it; the result comes back
        /// boxed, so Assert.Equal compares it as object. GetMethod yields null for an unknown name,
        /// so a misspelt handler fails with NullReferenceException, and an overloaded name fails
        /// with AmbiguousMatchException.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// A field that holds null, such as a window reference cleared on close, comes back as null
        /// for a reference type T.
        /// </summary>
        static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        // the user answers a file dialog: the file name typed and Open/Save, or Cancel when file is null
        static System.Windows.Forms.Timer Answer(FileDialog dlg, string file)
        {
            // Reads private fields of the dialog implementation by name; Answer works only where
            // FileDialog has the fields "form", "fileNameComboBox", "openSaveButton" and
            // "cancelButton".
            Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
            // Mono's dialog falls back to the desktop folder for the program's "C:\\", and stops on a message box where it is absent
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop
            // that ShowDialog runs when the handler opens the dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Clicking before the dialog's form is visible would act on a dialog that is not
                // yet shown, so the tick just waits for the next one.
                if (!((Form)part("form")).Visible)
                    return;
                // Stopping first makes the timer answer exactly once; the click then closes the
                // modal dialog and returns control to the handler.
                timer.Stop();
                if (file != null)
                    ((ComboBox)part("fileNameComboBox")).Text = file;
                ((Button)part((file != null) ? "openSaveButton" : "cancelButton")).PerformClick();
            };
            timer.Start();
            // Callers start the timer before calling the handler that opens the dialog, and they
            // do not use the returned timer.
            return timer;
        }

        // a pty at <dir>/ttyUSB7 whose writes end in <dir>/cmd.log (open it with LD_PRELOAD=<output>/libptyshim.so)
        static Process StartPort(string dir)
        {
            // socat makes a raw, non-echoing pty linked at dir/ttyUSB7 and pipes everything
            // written to it into cat, which fills dir/cmd.log; the process is returned so the
            // caller can kill it in finally.
            Process socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + dir + "/ttyUSB7 \"SYSTEM:cat > " + dir + "/cmd.log\"") { UseShellExecute = false });
            // The link appears only once socat is running, so the test fails here within 5 s if
            // socat is missing or stalls.
            Assert.True(Pump(() => File.Exists(dir + "/ttyUSB7"), 5000));
            return socat;
        }

        [Fact]
        public void SessionCreatedAndRunIsSavedAndSelectedAgain()
        {
            // A unique temp directory per run keeps the pty link and cmd.log apart from other
            // runs.
            string dir = Path.Combine(Path.GetTempPath(), "priralor-tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Process socat = StartPort(dir);
            // -1 means no session was created, so the cleanup in finally skips the registry and
            // session files.
            int id = -1;
            try
            {
                using (MainForm form = NewForm())
                {
                    Call(form, "sessionsToolStripMenuItem_Click", null, EventArgs.Empty);
                    SessionSelWnd wnd = Get<SessionSelWnd>(form, "sessionSelWnd");
                    Call(wnd, "btnNewSession_Click", null, EventArgs.Empty);
                    // The new session is selected in cbSession, and its item is the int session
                    // id.
                    id = (int)Get<ComboBox>(wnd, "cbSession").SelectedItem;
                    Get<TextBox>(wnd, "tbxDescription").Text = "bench receiver";
                    ComboBox ports = Get<ComboBox>(wnd, "cbCOMPort");
                    // The pty is not among the enumerated ports, so its path is added as an item
                    // and selected for Run to use.
                    ports.SelectedIndex = ports.Items.Add(dir + "/ttyUSB7");
                    Call(wnd, "btnRun_Click", null, EventArgs.Empty);

                    Assert.True(form.dataSrc.IsSerialPortOpen(), "open the pty (run with LD_PRELOAD=<output>/libptyshim.so)");
                    // Run opens the port, closes the selection window (the field reads null) and
                    // makes the new session the current one.
                    Assert.Null(Get<SessionSelWnd>(form, "sessionSelWnd"));
                    Assert.Equal(id, RegiControl.m_SessionID);

                    // Reopening the window shows the saved session: its id, its description and
                    // baud rate 4800, which stays selected because no other rate was chosen.
                    Call(form, "sessionsToolStripMenuItem_Click", null, EventArgs.Empty);
                    wnd = Get<SessionSelWnd>(form, "sessionSelWnd");
                    Assert.Equal(id, Get<ComboBox>(wnd, "cbSession").SelectedItem);
                    Assert.Equal("bench receiver", Get<TextBox>(wnd, "tbxDescription").Text);
                    Assert.Equal("4800", Get<ComboBox>(wnd, "cbBaudRate").SelectedItem);
                    // The port is closed before the form is disposed and before socat is killed in
                    // finally.
                    form.dataSrc.CloseCommPort();
                }
            }
            finally
            {
                socat.Kill();
                Directory.Delete(dir, true);
                if (id > 0)
                {
                    // The current session is reset to 0 before its registry key is deleted.
                    RegiControl.SetSessionIDCurrent(0);
                    RegiControl.DeleteKey("Settings", SettingConfig.GetSessionName(id));
                    string sessDir = SettingConfig.GetSessionDirNameWithPath(SettingConfig.GetSessionName(id));
                    // Removes files in the working directory whose names start with the session
                    // folder's name, then the folder itself.
                    foreach (string f in Directory.GetFiles(Environment.CurrentDirectory, Path.GetFileName(sessDir) + "*"))
                        File.Delete(f);
                    Directory.Delete(sessDir, true);
                }
            }
        }

        [Fact]
        public void ConvertStripsTimestampsAndMakesKmlTrackOfFixes()
        {
            // GetTempFileName creates the empty log; the outputs are named by appending .nmea and
            // .KML to its path.
            string log = Path.GetTempFileName(), nmea = log + ".nmea", kml = log + ".KML";
            // Each log line is a time stamp, a comma and a sentence; the third GGA has fix quality
            // 0 and no position.
            File.WriteAllText(log,
                "10:15:30:120,$GPGGA,101530.00,4527.8531,N,00911.4007,E,1,10,0.9,122.5,M,47.3,M,,*66\r\n" +
                "10:15:30:125,$GPRMC,101530.00,A,4527.8531,N,00911.4007,E,0.0,0.0,120524,,,A*6B\r\n" +
                "10:15:31:120,$GPGGA,101531.00,,,,,0,00,99.9,,,,,,*5E\r\n" +
                "10:15:32:120,$GNGGA,101532.00,3352.1200,S,15112.6000,W,2,09,1.0,20.0,M,22.0,M,,*4C\r\n");
            using (MainForm form = NewForm())
            {
                Call(form, "convertToolStripMenuItem_Click", null, EventArgs.Empty);
                FileConvWnd wnd = Get<FileConvWnd>(form, "fileConvWnd");
                // The plain conversion reports 4 for the four lines, each written without its time
                // stamp; the KML conversion reports 2, one point per GGA with a fix.
                Assert.Equal(4, Call(wnd, "ConvertFile", log, nmea, false));
                Assert.Equal(2, Call(wnd, "ConvertFile", log, kml, true));
            }
            string[] lines = File.ReadAllLines(nmea);
            Assert.Equal("$GPGGA,101530.00,4527.8531,N,00911.4007,E,1,10,0.9,122.5,M,47.3,M,,*66", lines[0]);
            Assert.Equal("$GNGGA,101532.00,3352.1200,S,15112.6000,W,2,09,1.0,20.0,M,22.0,M,,*4C", lines[3]);
            string track = File.ReadAllText(kml);
            // Points are lon,lat,alt: 00911.4007,E gives 9 + 11.4007/60 = 9.1900117 and
            // 4527.8531,N gives 45.4642183; S and W negate, so 3352.1200,S gives -33.8686667 and
            // 15112.6000,W gives -151.2100000.
            Assert.Contains("<coordinates>\r\n9.1900117,45.4642183,122.5\r\n-151.2100000,-33.8686667,20.0\r\n</coordinates>", track);
            File.Delete(log); File.Delete(nmea); File.Delete(kml);
        }

        // User Commands: a loaded file is free to be saved over; cancelling the save dialog leaves the window usable
        [Fact]
        public void UserCommandsLoadReleasesFileAndCancelledSaveLeavesWindowEnabled()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<UserCommands><UserCommand>" +
                                    "<Description>Hot start</Description><NMEACommand>$PMTK101*32</NMEACommand></UserCommand></UserCommands>");
            using (UserCommandsWnd wnd = new UserCommandsWnd())
            {
                wnd.Show();
                // The answer is armed before the handler opens the dialog, because the handler
                // blocks in ShowDialog until the timer clicks Open.
                Answer(Get<OpenFileDialog>(wnd, "openUserCmdsFileDlg"), file);
                Call(wnd, "bLoadUserCmdFile_Click", null, EventArgs.Empty);
                // Cell 1 of the first row holds the command's description.
                Assert.Equal("Hot start", Get<DataGridView>(wnd, "dgUserCmds").Rows[0].Cells[1].Value);
                // Overwriting the file once the load has returned checks that the load let go of
                // it.
                File.WriteAllText(file, "");

                Answer(Get<SaveFileDialog>(wnd, "saveUserCmdsFileDlg"), null);
                Call(wnd, "bSaveUserCmdFile_Click", null, EventArgs.Empty);
                // After the save dialog is cancelled, the window must be enabled again.
                Assert.True(wnd.Enabled);
            }
            File.Delete(file);
        }

        // Engineering tools, SatsInfo CSV: an epoch without RMC and GPS satellites keeps GGA and GLONASS under their headers
        [Fact]
        public void EngSatsInfoRowKeepsEmptyFieldsAndGroupsAsCells()
        {
            string csv = Path.GetTempFileName();
            // Runs a DataSrc with no form to check the engineering CSV alone; the record is opened
            // and engineering processing turned on before any data arrives.
            DataSrc data = new DataSrc(null, "PriraLor");
            data.InitDataSrc(false);
            data.OpenEngSatsInfoRecord(csv);
            data.SetEngProc(true);
            // The first GGA starts an epoch and the GSV adds GLONASS satellites 65 and 66; the
            // second GGA, with the next time, closes the epoch and writes its row.
            data.ProcessValidData("$GPGGA,101530.00,4527.8531,N,00911.4007,E,1,10,0.9,122.5,M,47.3,M,,*67", false);
            data.ProcessValidData("$GLGSV,1,1,02,65,45,120,40,66,30,200,38*68", false);
            data.ProcessValidData("$GPGGA,101531.00,4527.8531,N,00911.4007,E,1,10,0.9,122.5,M,47.3,M,,*66", false);
            data.SetEngProc(false);
            // Closing the record flushes the CSV before it is read back.
            data.CloseEngSatsInfoRecord();

            string[] lines = File.ReadAllLines(csv);
            string[] header = lines[0].Split(','), row = lines[1].Split(',');
            Assert.Equal(new[] { "GNSSQual", "Altitude(HAE)", "SatType", "SatType" }, new[] { header[6], header[7], header[8], header[37] });
            // Satellite groups sit at fixed columns (GPS at 8, GLONASS at 37), so with no RMC and
            // no GPS satellites row[1] and row[8] stay empty; row[39] is 40, the signal level of
            // satellite 65 in the GSV.
            Assert.Equal(new[] { "101530", "", "1", "122.5", "", "GLO", "65", "40" }, new[] { row[0], row[1], row[6], row[7], row[8], row[37], row[38], row[39] });
            File.Delete(csv);
        }

        // EPO Aiding: time and position aiding, the EPO file in binary packets, back to PMTK, then the EPO query,
        // whose $PMTK707 reply fills the status
        [Fact]
        public void EpoAidingUploadsFileThenQueriesAndReplyFillsStatus()
        {
            string dir = Path.Combine(Path.GetTempPath(), "priralor-tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Process socat = StartPort(dir);
            try
            {
                File.WriteAllBytes(dir + "/MTK7d.EPO", new byte[72 * 4]);   // 4 records: 2 packets
                using (MainForm form = NewForm())
                {
                    // Selects the MTK host command set before the EPO window uses it.
                    PriraLorFuncs.InitToolHostCmdPerModule(MODULE_SEL_TYPE.TYPE_MTK);
                    Assert.True(form.dataSrc.OpenCommPort(dir + "/ttyUSB7", "9600", "", Parity.None, 8, StopBits.One),
                                "open the pty (run with LD_PRELOAD=<output>/libptyshim.so)");
                    Call(form, "ePOHostManagerToolStripMenuItem_Click", null, EventArgs.Empty);
                    MTKHostMgrWnd wnd = Get<MTKHostMgrWnd>(form, "mtkHostMgrWnd");
                    Get<TextBox>(wnd, "tbxEpoFile").Text = dir + "/MTK7d.EPO";
                    Call(wnd, "btnHostEPOAiding_Click", null, EventArgs.Empty);
                    // The $PMTK607 query is the last command sent, so its arrival in cmd.log,
                    // within 6 s, means the whole upload finished.
                    Assert.True(Pump(() => File.ReadAllText(dir + "/cmd.log").Contains("$PMTK607*33\r\n"), 6000));
                    string sent = File.ReadAllText(dir + "/cmd.log");
                    int time = sent.IndexOf("$PMTK740,"), pos = sent.IndexOf("$PMTK741,"), bin = sent.IndexOf("$PMTK253,1,0*");
                    // Required order: time aiding ($PMTK740), position aiding ($PMTK741), the
                    // switch back to PMTK after the binary packets ($PMTK253,1,0), then the query.
                    Assert.True(time >= 0 && time < pos && pos < bin && bin < sent.IndexOf("$PMTK607*33"));
                    ProgressBar progress = Get<ProgressBar>(wnd, "pbEpoProgress");
                    // The progress bar counts EPO records, so the 4 records give Maximum 4 and a
                    // final Value of 4.
                    Assert.Equal(4, progress.Maximum);
                    Assert.Equal(4, progress.Value);

                    // Fed in as if received from the port: 56 sets, start at week 1468 plus 172800
                    // s (two days after Sunday 2008-02-24, so 02-26 00:00), and end at week 1470
                    // plus 151200 s (1 day 18 h after 2008-03-09, so 03-10 18:00).
                    form.dataSrc.PassThruProcessing("$PMTK707,56,1468,172800,1470,151200,1468,259200,1468,259200*1F");
                    Assert.Equal("EPO sets: 56", Get<Label>(wnd, "lbEpoSets").Text);
                    Assert.Equal("Start: 2008-02-26 00:00 GPS", Get<Label>(wnd, "lbEpoStart").Text);
                    Assert.Equal("End: 2008-03-10 18:00 GPS", Get<Label>(wnd, "lbEpoEnd").Text);
                    form.dataSrc.CloseCommPort();
                }
            }
            finally
            {
                // socat is killed before the directory holding its pty link and log is deleted.
                socat.Kill();
                Directory.Delete(dir, true);
            }
        }
    }
}
