/*
 * Checks that the STM dead-reckoning and MO-DR windows show what the parser stored. Each test
 * feeds sentences through the static parser with Feed, then calls the window's update methods with
 * the matching static data object (m_NMEAStm or m_NMEAJalvemex), and reads cells or text boxes by
 * control name. Nothing waits between feeding and reading, so the asserts expect each sentence to
 * be stored by the time Feed returns. The "MainForm" collection makes xUnit run these tests one
 * after another with the other classes that use the same static parser.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace PriraLor.Tests
{
    // DR / MO-DR windows fed as MainForm.UpdateAllWindowsByPropNMEA does, after DataSrc handed the sentence to the parser
    [Collection("MainForm")]
    public class DRTests
    {
        public DRTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one. The
            // DataSrc object itself is dropped, and the tests reach the parser only through
            // DataSrc's static fields.
            new DataSrc(null, "DRTests").InitDataSrc(false);
        }

        static void Feed(string body)
        {
            // The checksum is the XOR of every character between "$" and "*", written as two
            // uppercase hex digits; for the body "AB", 0x41 ^ 0x42 gives "$AB*03".
            int sum = 0;
            foreach (char c in body)
            {
                sum ^= c;
            }
            DataSrc.m_NMEAParser32.ProcessValidData("$" + body + "*" + sum.ToString("X2"), false);
        }

        static DataGridView Grid(Form wnd, string name)
        {
            // Searches all nested controls by name; a missing name makes the [0] index throw, and
            // a control of another type fails the cast.
            return (DataGridView)wnd.Controls.Find(name, true)[0];
        }

        static string Cell(Form wnd, string name, int row, int col)
        {
            // The cast works only for cells holding a string or null; cells with numbers are read
            // with ToString instead, as in the raw-data test.
            return (string)Grid(wnd, name).Rows[row].Cells[col].Value;
        }

        [Fact]
        public void StmDRStateAndCalShowInControlPanel()
        {
            using (STMDRControlWnd wnd = new STMDRControlWnd())
            {
                Feed("PSTMDRSTATE,1234.5,45.5,9.25,90.5,12.0,0.1,0.2,0.3");
                Feed("PSTMDRCAL,1,0,1,0,0");
                wnd.UpdateSTMDRState(DataSrc.m_NMEAStm);
                wnd.UpdateSTMDRCal(DataSrc.m_NMEAStm);

                // Row 1 shows the second field, 45.5, with six decimals, and row 3 shows the
                // fourth field, 90.5, with two.
                Assert.Equal("45.500000", Cell(wnd, "dgDRState", 1, 1));
                Assert.Equal("90.50", Cell(wnd, "dgDRState", 3, 1));
                // The calibration flags 1, 0, 1 from the PSTMDRCAL sentence map to rows 0 to 2.
                Assert.Equal("Calibrated", Cell(wnd, "dgDRCal", 0, 1));
                Assert.Equal("Not calibrated", Cell(wnd, "dgDRCal", 1, 1));
                Assert.Equal("Calibrated", Cell(wnd, "dgDRCal", 2, 1));
            }
        }

        [Fact]
        public void StmGyroShowsInViewButNotWhilePaused()
        {
            using (STMDR3DGyroDataView wnd = new STMDR3DGyroDataView())
            {
                Feed("PSTM3DGYRO,10.0,11,12,13,500,1");
                wnd.UpdateSTM3DGyro(DataSrc.m_NMEAStm);
                wnd.UpdateSTMOdoData(DataSrc.m_NMEAStm);
                Assert.Equal(1, Grid(wnd, "dgGyro").Rows.Count);
                // Column 2 holds the third field (12); the odometer box gets 500, and the last
                // field, 1, is shown as Reverse.
                Assert.Equal("12", Cell(wnd, "dgGyro", 0, 2));
                Assert.Equal("500", wnd.Controls.Find("txbOdometer", true)[0].Text);
                Assert.Equal("Reverse", wnd.Controls.Find("txbReverse", true)[0].Text);

                ((CheckBox)wnd.Controls.Find("chbPause", true)[0]).Checked = true;
                Feed("PSTM3DGYRO,11.0,21,22,23,600,0");
                wnd.UpdateSTM3DGyro(DataSrc.m_NMEAStm);
                // While paused, the update adds no row even though a new sentence was stored.
                Assert.Equal(1, Grid(wnd, "dgGyro").Rows.Count);

                wnd.ReleaseViewPause();
                // No new sentence is fed here, so the second row comes from the sentence stored
                // during the pause.
                wnd.UpdateSTM3DGyro(DataSrc.m_NMEAStm);
                Assert.Equal("22", Cell(wnd, "dgGyro", 1, 2));
            }
        }

        [Fact]
        public void TelitImuAndBaroShowInRawView()
        {
            using (MODRImuRawDataView wnd = new MODRImuRawDataView())
            {
                Feed("PTWSIMU,RAW,123456.00,25,1,2,3,4,5,6,7,8,9");
                Feed("PTWSBARO,RAW,123456.00,24,101325");
                wnd.UpdateMOImuRaw(DataSrc.m_NMEAJalvemex);
                wnd.UpdateBaroRaw(DataSrc.m_NMEAJalvemex);

                Assert.Equal("123456.00", Cell(wnd, "dgImuRaw", 0, 0));
                // Column 7 holds the sixth of the nine raw values (6); these cells do not hold
                // strings, hence ToString.
                Assert.Equal("6", Grid(wnd, "dgImuRaw").Rows[0].Cells[7].Value.ToString());
                Assert.Equal("101325", Grid(wnd, "dgBaroRaw").Rows[0].Cells[2].Value.ToString());
            }
        }

        [Fact]
        public void Imu1TShowsInViewAndControlPanel()
        {
            using (MODRImu1TDataView view = new MODRImu1TDataView())
            using (MODRControlWnd wnd = new MODRControlWnd())
            {
                Feed("PTWSIMU1T,123456.00,A,45.5,9.25,10.5,90.0,2.9,91.0,92.0,100.0,0.5,0.6,2,3,9,0.8,1.2,0.9,1.5");
                Feed("PTWSDR,123456.00,1,0,1,1,1,1,1,1,1,0,0,0");
                view.UpdateMOImu1T(DataSrc.m_NMEAJalvemex, DataSrc.m_NMEAParser32);
                wnd.UpdateMOImu1T(DataSrc.m_NMEAJalvemex, DataSrc.m_NMEAParser32);
                wnd.UpdateMODRState(DataSrc.m_NMEAJalvemex, DataSrc.m_NMEAParser32);

                Assert.Equal("A", Cell(view, "dgGNSSPane", 1, 1));
                Assert.Equal("45.500000", Cell(view, "dgGNSSPane", 2, 1));
                Assert.Equal("9", Cell(view, "dgGNSSPane", 14, 1));
                Assert.Equal("DGPS_VALID", Cell(wnd, "dgMODRImu1T", 1, 1));
                Assert.Equal("0", Cell(wnd, "dgMODRCal", 1, 1));
                // DR active without a GNSS fix in GGA
                Assert.Equal("MODR_DR_ONLY", Cell(wnd, "dgMODRStatus", 4, 1));

                wnd.ClearMODRStatesPanel();
                view.ClearIMU1TPanes();
                // Clearing writes empty strings rather than null into the value cells.
                Assert.Equal("", Cell(wnd, "dgMODRImu1T", 1, 1));
                Assert.Equal("", Cell(view, "dgGNSSPane", 2, 1));
            }
        }

        [Fact]
        public void SetupWindowDrawsTiltFromImuRaw()
        {
            using (MODRSetupWnd wnd = new MODRSetupWnd())
            {
                wnd.Show();
                Feed("PTWSIMU,RAW,123456.00,25,0,0,0,100,0,1000,0,0,0");
                wnd.UpdateMOImuRaw(DataSrc.m_NMEAJalvemex);
                wnd.UpdateMOImuRaw(DataSrc.m_NMEAJalvemex);

                // 5.711 is atan(100 / 1000) in degrees, from the X acceleration 100 and the Z
                // acceleration 1000 in the field order the parser test reads; both sides are
                // rounded to two decimals.
                Assert.Equal(5.711, double.Parse(wnd.Controls.Find("lblXAngVal", true)[0].Text), 2);
                // Z is the overall tilt of both angles, not the Y angle
                Assert.Equal(5.711, double.Parse(wnd.Controls.Find("lblZAngVal", true)[0].Text), 2);
            }
        }
    }
}
