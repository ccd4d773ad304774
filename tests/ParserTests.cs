/*
 * Checks the NMEA parser through the entry points DataSrc gives it. These are ReadNMEA with whole
 * lines or byte chunks handed to the input thread, and ProcessValidData with single sentences;
 * results are read back with the parser's getters. Update notices are caught by replacing
 * MainForm's UpdateAllWindowsEvent, UpdateAllWindowsByPropNmeaEvent and PosFixTTFFEvent delegates
 * and recording Param1 or the event args. Tests that start threads wait with Pump and then kill
 * the threads, so the next test begins with none running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PriraLor.Tests
{
    // the NMEA parser as DataSrc joins it: replay lines, serial chunks and single sentences, read back through the getters
    [Collection("MainForm")]
    public class ParserTests
    {
        /// <summary>
        /// Shorthand for the static parser shared by every DataSrc.
        /// </summary>
        static CNMEAParserWin32 P { get { return DataSrc.m_NMEAParser32; } }

        static MainForm NewForm()
        {
            MainForm form = new MainForm();
            IntPtr h = form.Handle;   // the parser's callbacks Invoke onto it
            return form;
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

        // "$body*hh" with its checksum
        static string S(string body)
        {
            // For example, the body "AB" gives 0x41 ^ 0x42 = 0x03, so the sentence is "$AB*03".
            int sum = 0;
            foreach (char c in body)
            {
                sum ^= c;
            }
            return "$" + body + "*" + sum.ToString("X2");
        }

        [Fact]
        public void ReplayedEpochFillsStoresAndUpdatesRegisteredWindows()
        {
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                List<int> ids = new List<int>();
                // Assigning replaces any earlier handler; each update records its message id in
                // arrival order.
                form.UpdateAllWindowsEvent = e => ids.Add(e.Param1);
                ds.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
                ds.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
                ds.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_RMC);
                // RMC is registered and then removed again, so its sentences must not raise an
                // update.
                ds.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_RMC);
                P.StartInputNMEAThread();
                P.StartPropNMEAThread();
                // A second start of the input thread while it already runs is part of the test;
                // data must still flow normally.
                P.StartInputNMEAThread();
                string[] lines =
                {
                    S("GNRMC,101531.00,A,4527.8531,N,00911.4007,E,0.42,37.5,290920,,,A"),
                    S("GNGGA,101531.00,4527.8531,N,00911.4007,E,1,08,0.9,122.5,M,47.3,M,,"),
                    S("GNGSA,A,3,02,05,07,,,,,,,,,,1.6,0.9,1.3"),
                    S("GNGSA,A,3,65,66,,,,,,,,,,,1.6,0.9,1.3"),
                    S("GPGSV,1,1,04,02,61,240,41,05,34,062,36,07,22,301,31,13,48,110,"),
                    "$GNGGA,101532.00,4600.0000,N,00911.4007,E,1,08,0.9,122.5,M,47.3,M,,*00",
                    S("GLGSV,1,1,03,65,37,055,38,66,58,140,42,72,25,310,"),
                };
                foreach (string line in lines)
                {
                    ds.ReadNMEA(line, (uint)line.Length);
                }
                // GLGSV is fed last, so its id marks the end of the batch.
                Assert.True(Pump(() => ids.Contains((int)NMEA_MESSAGE_ID.ID_GLGSV), 3000));
                P.KillInputNmeaThread();
                P.KillPropNmeaThread();

                // GSA and RMC are not registered, the sentence with the bad checksum is dropped
                Assert.Equal(new List<int> { 8, 3, 4 }, ids);
                NP_DATA_GGA gga;
                NP_DATA_GSA gsa;
                NP_DATA_RMC rmc;
                NP_DATA_GSV gp, gl;
                P.GetGPGGAData(out gga);
                P.GetGPGSAData(out gsa);
                P.GetGPRMCData(out rmc);
                P.GetGPGSVData(out gp);
                P.GetGLGSVData(out gl);
                // Only one GGA was accepted, so the receive count is 1.
                Assert.Equal(1u, gga.uRxCount);
                // Degrees and minutes are converted: 4527.8531 is 45 + 27.8531 / 60 = 45.464218,
                // and 00911.4007 is 9 + 11.4007 / 60 = 9.190012. The ellipsoid altitude is 122.5 +
                // 47.3 = 169.8.
                Assert.Equal(45.464218, gga.dLatitude, 5);
                Assert.Equal(9.190012, gga.dLongitude, 5);
                Assert.Equal(169.8, gga.dAltitudeEllipsoid, 3);
                Assert.Equal(8, gga.nNumOfSatsInUse);
                // The two GNGSA sentences fill separate GPS and GLONASS lists; unused slots read
                // 0, and only the GLONASS count is checked.
                Assert.Equal(new[] { 2, 5, 7, 0 }, new ArraySegment<int>(gsa.GPGSASatsInSolution, 0, 4));
                Assert.Equal(new[] { 65, 66, 0 }, new ArraySegment<int>(gsa.GLGSASatsInSolution, 0, 3));
                Assert.Equal(2u, gsa.GLOSatsCount);
                Assert.Equal(1.6, gsa.dPDOP);
                Assert.Equal('A', rmc.nDataValid);
                Assert.Equal(0.42, rmc.dGroundSpeed);
                // The date field 290920 gives the year 2020.
                Assert.Equal(2020, rmc.nYear);
                Assert.Equal(4, gp.nTotalNumSatsInView);
                Assert.Equal(41, gp.SatInfo[0].nSignalQuality);
                // A satellite counts as used when the GSA lists it: GPS PRN 7 is used and 13 is
                // not; GLONASS 66 is used and 72 is not.
                Assert.Equal(1, gp.SatInfo[2].bUsedInSolution);
                Assert.Equal(0, gp.SatInfo[3].bUsedInSolution);
                Assert.Equal(66, gl.SatInfo[1].nPRN);
                Assert.Equal(1, gl.SatInfo[1].bUsedInSolution);
                Assert.Equal(0, gl.SatInfo[2].bUsedInSolution);

                // without a fix no satellite stays in use
                ds.ProcessValidData(S("GNGSA,A,1,,,,,,,,,,,,,99.9,99.9,99.9"), false);
                P.GetGPGSAData(out gsa);
                P.GetGPGSVData(out gp);
                Assert.Equal(0u, gsa.GPSSatsCount + gsa.GLOSatsCount);
                Assert.Equal(0, gp.SatInfo[2].bUsedInSolution);
            }
        }

        [Fact]
        public void MultiPartGsvCompletesOnlyOnItsLastPart()
        {
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                List<int> ids = new List<int>();
                form.UpdateAllWindowsEvent = e => ids.Add(e.Param1);
                ds.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
                NP_DATA_GSV gsv;

                // Part 2 arriving before part 1 is dropped, and part 1 alone stores nothing and
                // raises no update.
                ds.ProcessValidData(S("GPGSV,2,2,05,24,08,330,20"), true);
                ds.ProcessValidData(S("GPGSV,2,1,05,02,61,240,41,05,34,062,36,07,22,301,31,13,48,110,44"), true);
                P.GetGPGSVData(out gsv);
                Assert.Equal(0u, gsv.uRxCount);
                Assert.Equal(0, gsv.SatInfo[0].nPRN);
                Assert.Empty(ids);

                // Only the last part completes the set: all five satellites from both parts are
                // stored, and one update with the GSV id 3 is raised.
                ds.ProcessValidData(S("GPGSV,2,2,05,24,08,330,20"), true);
                P.GetGPGSVData(out gsv);
                Assert.Equal(1u, gsv.uRxCount);
                Assert.Equal(5, gsv.nTotalNumSatsInView);
                Assert.Equal(2, gsv.SatInfo[0].nPRN);
                Assert.Equal(24, gsv.SatInfo[4].nPRN);
                Assert.Equal(new List<int> { 3 }, ids);
            }
        }

        [Fact]
        public void SerialProprietarySentencesLandInTheirDataObjects()
        {
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                List<int> propIds = new List<int>();
                form.UpdateAllWindowsByPropNmeaEvent = e => propIds.Add(e.Param1);
                ds.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_DRSTATE);
                P.StartInputNMEAThread();
                P.StartPropNMEAThread();

                // Two proprietary sentences followed by a binary frame go into one buffer. It is
                // split after 30 bytes, inside the first sentence, and fed as two chunks that the
                // input thread must join.
                byte[] text = Encoding.ASCII.GetBytes(S("PSTMDRSTATE,1234.5,45.4642,9.19,37.5,12.25,0.01,1.02,0.98") + "\r\n" +
                                                      S("PTWSIMU,RAW,101531.00,25,10,-20,30,100,-200,980,1,2,3") + "\r\n");
                byte[] epoAck = { 0x04, 0x24, 0x0C, 0x00, 0x02, 0x00, 0x07, 0x00, 0x03, 0x00, 0x0D, 0x0A };
                // Byte 9 starts at 0 and ends as the XOR of bytes 2 to 8.
                for (int i = 2; i < 9; i++)
                {
                    epoAck[9] ^= epoAck[i];
                }
                byte[] all = new byte[text.Length + epoAck.Length];
                text.CopyTo(all, 0);
                epoAck.CopyTo(all, text.Length);
                byte[] part1 = new byte[30], part2 = new byte[all.Length - 30];
                Array.Copy(all, part1, 30);
                Array.Copy(all, 30, part2, 0, part2.Length);
                ds.ReadNMEA(part1, (uint)part1.Length);
                ds.ReadNMEA(part2, (uint)part2.Length);

                // The wait ends when the frame's sequence value 7 has been stored.
                Assert.True(Pump(() => ds.EpoAcq.epoSeq == 7, 3000));
                P.KillInputNmeaThread();
                P.KillPropNmeaThread();

                // The DR state sentence lands in the STM data object and the raw IMU sentence in
                // m_NMEAJalvemex, with signs kept (gyro Y is -20).
                DATA_DRSTATE drState = DataSrc.m_NMEAStm.GetDRStateData();
                Assert.Equal(45.4642, drState.dLat);
                Assert.Equal(12.25f, drState.fSpeed);
                Assert.Equal(0.98, drState.dOdoScale);
                DATA_MODRIMURAW imu = DataSrc.m_NMEAJalvemex.GetMODRImuRawData();
                Assert.Equal("101531.00", imu.sUTCTime);
                Assert.Equal(-20, imu.iGyroY);
                Assert.Equal(980, imu.iAccZ);
                Assert.Equal(3, ds.EpoAcq.result);
                // only the registered DR state view is updated (20 + FW_UE_STM_DRSTATE)
                Assert.Equal(new List<int> { 20 }, propIds);
            }
        }

        // closing the port from the UI thread while the input thread waits in DataSrc's Invoke; then connecting again
        [Fact]
        public void KillReturnsWhileTheInputThreadWaitsOnTheUIThreadAndStartRestarts()
        {
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                string gga = S("GPGGA,101531.00,4527.8531,N,00911.4007,E,1,08,0.9,122.5,M,47.3,M,,");
                NP_DATA_GGA data;
                P.StartInputNMEAThread();
                ds.ReadNMEA(gga, (uint)gga.Length);
                // The pause lets the input thread reach its UI-thread Invoke. This thread is the
                // UI thread and is busy here, so that call cannot complete until Pump runs.
                Thread.Sleep(200);
                Stopwatch sw = Stopwatch.StartNew();
                ds.CloseCommPort();
                // CloseCommPort must return within 2 s even though the input thread is still
                // blocked.
                Assert.True(sw.ElapsedMilliseconds < 2000);
                Pump(() => false, 200);

                P.StartInputNMEAThread();
                ds.ReadNMEA(gga, (uint)gga.Length);
                // The receive count carries on from the first start, so the second GGA makes it 2.
                Assert.True(Pump(() => { P.GetGPGGAData(out data); return data.uRxCount == 2; }, 3000));
                P.KillInputNmeaThread();
            }
        }

        [Fact]
        public void TtffIsReportedOnceAfterRestartAndNotAfterStop()
        {
            using (MainForm form = NewForm())
            {
                DataSrc ds = form.dataSrc;
                List<IntTypeEventArgs> ttff = new List<IntTypeEventArgs>();
                form.PosFixTTFFEvent = e => ttff.Add(e);
                string fix1 = S("GPGGA,101531.00,4527.8531,N,00911.4007,E,1,08,0.9,122.5,M,47.3,M,,");
                string noFix = S("GPGGA,101532.00,,,,,0,00,99.9,,,,,,");
                string fix2 = S("GPGGA,101533.00,4527.8531,N,00911.4007,E,2,08,0.9,122.5,M,47.3,M,,");

                // Arms a TTFF measurement; the asserts expect exactly one report for the fix
                // sentences that follow.
                P.SetTTFFPending();
                ds.ProcessValidData(fix1, true);
                ds.ProcessValidData(noFix, true);
                Thread.Sleep(50);
                ds.ProcessValidData(fix2, true);
                ds.ProcessValidData(fix1, true);
                Assert.Single(ttff);
                // Param2 equals fix2's quality field, 2; Param1 must fall between 40 and 5000, and
                // the 50 ms sleep comes before fix2.
                Assert.Equal(2, ttff[0].Param2);
                Assert.InRange(ttff[0].Param1, 40, 5000);

                P.SetTTFFPending();
                ds.ProcessValidData(noFix, true);
                // StopTTFFProc after re-arming cancels the measurement, so a later fix raises no
                // second report.
                ds.StopTTFFProc();
                ds.ProcessValidData(fix1, true);
                Assert.Single(ttff);
            }
        }
    }
}
