/*
 * Exercises the data source of a real MainForm end to end. It replays data/sample.nmea into the
 * parser while logging messages, and rewinds a replay. It reads a pseudo-terminal fed by the
 * Python receiver stub while logging raw data, and sends a command back. It also covers setup-info
 * version scanning, NMEA version and baud selection, and the nav-state CSV log. Most tests create
 * the form's handle first, start the parser threads, and then wait with Pump, which keeps the
 * message loop running so that work sent to the UI thread can finish.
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
    // replay, logging, the serial port and the nav-state test, through the DataSrc of a MainForm
    public class IoTests
    {
        static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.nmea");

        static MainForm NewForm()
        {
            MainForm form = new MainForm();
            IntPtr h = form.Handle;   // the parser's posts Invoke onto it
            return form;
        }

        /// <summary>
        /// Polls done every 10 ms while running DoEvents, stopping at the first true or after ms
        /// milliseconds. Done is checked once more at the end, so a condition met at the deadline
        /// still counts. Pump(() =&gt; false, n) is a plain n-millisecond wait that keeps the UI
        /// thread serving messages.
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

        static NP_DATA_GGA Gga()
        {
            NP_DATA_GGA gga;
            // Returns the parser's current GGA data; tests poll its nSecond to see which epoch has
            // been reached.
            DataSrc.m_NMEAParser32.GetGPGGAData(out gga);
            return gga;
        }

        static void StartReplay(DataSrc ds, int intervalMs)
        {
            // Both parser threads are started before the file is opened and play begins; the
            // interval in milliseconds goes to SetReplaySpeed.
            DataSrc.m_NMEAParser32.StartInputNMEAThread();
            DataSrc.m_NMEAParser32.StartPropNMEAThread();
            Assert.True(ds.fileIo.OpenReplayFile(Sample));
            ds.SetReplaySpeed(intervalMs);
            ds.StartPlayFile();
        }

        [Fact]
        public void ReplayFillsParserAndLogsThenCompletes()
        {
            string msgLog = Path.GetTempFileName();
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                // Stays -1 until ReplayFileCloseEvent fires; the test expects Param1 to be 0 when
                // the file plays to its end.
                int err = -1;
                ds.ReplayFileCloseEvent += (s, e) => err = e.Param1;
                // The message log is opened before replay starts, so every replayed sentence can
                // be written to it.
                ds.OpenLogMsgFileRecord(msgLog);
                StartReplay(ds, 50);

                Assert.True(Pump(() => err >= 0, 5000));
                Assert.Equal(0, err);
                Assert.False(ds.IsReplayFileOpened());
                // The store is polled for the final GGA second, 34, rather than read once,
                // allowing up to 2 s after the close event.
                Assert.True(Pump(() => Gga().nSecond == 34, 2000));
                Assert.Equal(45.4643, Gga().dLatitude, 3);
                NP_DATA_GSV gp, gl;
                DataSrc.m_NMEAParser32.GetGPGSVData(out gp);
                DataSrc.m_NMEAParser32.GetGLGSVData(out gl);
                Assert.Equal(9, gp.nTotalNumSatsInView);
                Assert.Equal(6, gl.nTotalNumSatsInView);

                Pump(() => false, 300);
                Assert.True(ds.CloseMsgRecordFile());
                ds.CloseReplayFile();
            }
            // The log is read only after the form is disposed; it must contain the GPGGA and GLGSV
            // lines from the sample.
            string log = File.ReadAllText(msgLog);
            Assert.Contains("$GPGGA,101534.00,", log);
            Assert.Contains("$GLGSV,2,2,06,", log);
            File.Delete(msgLog);
        }

        [Fact]
        public void RewindStartsOverAndStops()
        {
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                StartReplay(ds, 300);
                // With 300 ms between sentences, second 32 is reached mid-file, leaving room to
                // rewind before the end.
                Assert.True(Pump(() => Gga().nSecond == 32, 5000));
                ds.RewindReplayFile();
                Pump(() => false, 700);
                // After rewinding, the file stays open but playback halts, so the store keeps
                // second 32 for the whole 700 ms. StartPlayFile then plays from the start, where
                // the first GGA is second 30.
                Assert.True(ds.IsReplayFileOpened());
                Assert.Equal(32, Gga().nSecond);   // stopped
                ds.StartPlayFile();
                Assert.True(Pump(() => Gga().nSecond == 30, 2000));
                ds.CloseReplayFile();
            }
        }

        [Fact]
        public void SerialPortFeedsParserAndRawLogAndSendsCommands()
        {
            string dir = Path.Combine(Path.GetTempPath(), "priralor-io-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string port = Path.Combine(dir, "ttyUSB9"), cmdLog = Path.Combine(dir, "cmd.log"), rawLog = Path.Combine(dir, "raw.txt");
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output directory until a stubs/receiver.py is found; TrimEnd
            // removes a trailing slash so that GetDirectoryName drops a whole path segment.
            while (!File.Exists(Path.Combine(root, "stubs", "receiver.py")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            // The stub gets the sample file, the path at which to create its port (--link), and a
            // file to record received commands in (--log).
            Process receiver = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(root, "stubs", "receiver.py") + "\" \"" + Sample + "\" --link " + port + " --log " + cmdLog)
                { UseShellExecute = false });
            try
            {
                // The port path exists only once the stub has created it, so opening waits for it.
                Assert.True(Pump(() => File.Exists(port), 5000));
                using (MainForm form = NewForm())
                {
                    DataSrc ds = form.dataSrc;
                    ds.OpenLogRawDataRecord(rawLog);
                    Assert.True(ds.OpenCommPort(port, "9600", "", Parity.None, 8, StopBits.One),
                                "open the pty (run with LD_PRELOAD=<output>/libptyshim.so)");
                    Assert.True(ds.IsSerialPortOpen());
                    Assert.True(Pump(() => Gga().uRxCount > 0, 5000));

                    Assert.True(ds.WriteSerialPortText("$PMTK605*31\r\n", false));
                    // The stub's log is expected to hold the command with an "RX " prefix within 3
                    // s.
                    Assert.True(Pump(() => File.Exists(cmdLog) && File.ReadAllText(cmdLog).Contains("RX $PMTK605*31"), 3000));

                    ds.CloseCommPort();
                    Assert.False(ds.IsSerialPortOpen());
                    Pump(() => false, 200);
                    Assert.True(ds.CloseRawDataRecordFile());
                }
                Assert.Contains("$GPGSV,3,1,09,", File.ReadAllText(rawLog));
            }
            finally
            {
                // Stops the stub through the kill command; WaitForExit waits for that command, not
                // for the stub, before the directory is removed.
                Process.Start("kill", receiver.Id.ToString()).WaitForExit();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void OpeningMissingPortFails()
        {
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                Assert.False(ds.OpenCommPort("/dev/ttyUSB_none", "9600", "", Parity.None, 8, StopBits.One));
                Assert.False(ds.IsSerialPortOpen());
                Assert.False(ds.WriteSerialPortText("$PMTK605*31\r\n", false));
            }
        }

        // a version reply that repeats the last character of its pattern is read for the log's setup info
        [Fact]
        public void VersionReplyRepeatingPatternEndIsRead()
        {
            SetupInfo info = new SetupInfo(null);
            info.SetPollState(LOG_FILE.RAWDATA);
            Assert.Equal("$PSRF125*21", info.GetSDKVerPollCommand(MODULE_SEL_TYPE.TYPE_SIRF));
            info.SetSetupInfoStart();
            byte[] reply = System.Text.Encoding.ASCII.GetBytes("$PSRF195,55_4.1.2*3A\r\n");
            string ptws, sdk;
            // The whole reply line, including its trailing CR LF, is expected back as the SDK
            // version text.
            Assert.True(info.ScanDataForVer(out ptws, out sdk, reply, reply.Length, null));
            Assert.Equal("$PSRF195,55_4.1.2*3A\r\n", sdk);
        }

        // the version set on the data source reaches the parser; an MTK switch to 4800 baud switches the PC port too
        [Fact]
        public void NmeaVersionAndMtk4800BaudAreTakenFromTheArgument()
        {
            using (MainForm form = NewForm())
            {
                form.dataSrc.SetNMEAVersion(NMEA_VER_STD.VER_4_10);
                // The version is read from the parser's private field m_NmeaVer by reflection, so
                // renaming that field breaks this test.
                Assert.Equal(NMEA_VER_STD.VER_4_10, typeof(CNMEAParser).GetField("m_NmeaVer",
                    BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DataSrc.m_NMEAParser32));
                Assert.Equal("4800", form.dataSrc.CheckAndGetBaudStrPerModule("$PMTK251,4800*14"));
            }
        }

        // fix changes and a message gap are posted and logged as nav states
        [Fact]
        public void NavStateTestLogsFixChangesAndMessageGap()
        {
            string file = Path.GetTempFileName();
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                ds.StartNavTestSvc();
                Assert.True(ds.fileIo.OpenNavStateRecordFile(file));
                // Expected log: the first no-fix sentence writes no row. The first fix writes row
                // 1 with trigger 2 and the position "4527.8531N,00911.4007E". The 4.5 s pause
                // writes row 2 with trigger 3 and the last seen UTC, 101531.00. The next fix
                // writes trigger 4, and the no-fix after it writes trigger 1 with an empty
                // position. Closing adds a closing line.
                ds.NavStateProcessing("$GPGGA,101530.00,,,,,0,00,99.9,,,,,,*59");
                ds.NavStateProcessing("$GPGGA,101531.00,4527.8531,N,00911.4007,E,1,10,0.9,122.5,M,47.3,M,,*66");
                Pump(() => false, 4500);
                ds.NavStateProcessing("$GPGGA,101536.00,4527.8531,N,00911.4007,E,1,10,0.9,122.5,M,47.3,M,,*63");
                ds.NavStateProcessing("$GPGGA,101537.00,,,,,0,00,99.9,,,,,,*5E");
                Assert.True(ds.CloseNavTestSvc());
            }
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("SeqNum,PCTime,Trigger,NMEATag,UTCTime,Lat,Lon,FixStatus", lines[0]);
            Assert.Matches(@"^1,[^,]+,2,GPGGA,101531.00,4527.8531N,00911.4007E,1$", lines[1]);
            Assert.Matches(@"^2,[^,]+,3,GPGGA,101531.00,", lines[2]);
            Assert.Matches(@"^3,[^,]+,4,GPGGA,101536.00,", lines[3]);
            Assert.Matches(@"^4,[^,]+,1,GPGGA,101537.00,,,0$", lines[4]);
            Assert.StartsWith("Log file closed at:", lines[5]);
            File.Delete(file);
        }
    }
}
