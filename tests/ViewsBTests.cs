/*
 * Checks three PriraLor views (signal quality, azimuth/elevation and scatter plot) against NMEA
 * sentences fed through a fresh DataSrc. Every test reads the parser from the static
 * DataSrc.m_NMEAParser32 rather than from the returned instance. Sentences must be fed before the
 * view's update call that should see them, and the parser is passed by ref. Results are read from
 * private fields and from the statistics list view through reflection helpers.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PriraLor;
using Xunit;

public class ViewsBTests
{
    static DataSrc NewDataSrc()
    {
        DataSrc dataSrc = new DataSrc(null, "PriraLor");
        dataSrc.InitDataSrc(false);
        return dataSrc;
    }

    // feeds sentences the way the replay does (body without '$' and checksum)
    static void Feed(DataSrc dataSrc, params string[] bodies)
    {
        // Each body gets a checksum computed as the XOR of all its characters, written as two
        // uppercase hex digits after '*'. For example, "AB" gives 0x41 ^ 0x42 = 0x03, so the
        // sentence becomes "$AB*03".
        foreach (string body in bodies)
        {
            int sum = 0;
            foreach (char c in body)
            {
                sum ^= c;
            }
            dataSrc.ProcessValidData("$" + body + "*" + sum.ToString("X2"), false);
        }
    }

    static T Field<T>(object obj, string name)
    {
        // Looks up only non-public instance fields on the runtime type. A wrong name makes
        // GetField return null, so the GetValue call throws instead of returning a default.
        return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
    }

    static string Row(ScatterPlot wnd, string item)
    {
        // Returns the second column of the first row whose label matches, or null when no row
        // carries that label.
        foreach (ListViewItem row in Field<ListView>(wnd, "listViewStatistics").Items)
        {
            if (row.Text == item)
            {
                return row.SubItems[1].Text;
            }
        }
        return null;
    }

    /// <summary>
    /// GSA marks PRNs 04 and 05 as used. GPGSV reports three GPS satellites and GLGSV two GLONASS
    /// ones, each as PRN, elevation, azimuth and C/N0.
    /// </summary>
    static readonly string[] Epoch = {
        "GPGSA,A,3,04,05,,,,,,,,,,,2.5,1.3,2.1",
        "GPGSV,1,1,03,04,40,083,46,05,17,308,41,09,07,344,39",
        "GLGSV,1,1,02,65,30,120,35,72,55,210,42" };

    /// <summary>
    /// Latitude 4807.0380 is 48 + 7.038/60 = 48.1173°, and longitude 01131.0000 is 11 + 31/60 =
    /// 11.516667°.
    /// </summary>
    const string Gga1 = "GPGGA,123519.00,4807.0380,N,01131.0000,E,1,08,0.9,545.4,M,46.9,M,,";
    /// <summary>
    /// Differs from Gga1 by one second and 0.006 minutes of latitude, which is 48.1174°. That is
    /// about 11.13 m north of Gga1.
    /// </summary>
    const string Gga2 = "GPGGA,123520.00,4807.0440,N,01131.0000,E,1,08,0.9,545.4,M,46.9,M,,";

    [Fact]
    public void SignalQuality_ShowsCNoPerConstellation_UsedHighlighted_ClearEmptiesParser()
    {
        DataSrc dataSrc = NewDataSrc();
        Feed(dataSrc, Epoch);
        CNMEAParserWin32 parser = DataSrc.m_NMEAParser32;
        using (SignalQuality wnd = new SignalQuality(parser))
        {
            // Clicking the Clear menu reaches the parser only through this event. Without it, the
            // later update would refill the lists from the parser's stores.
            wnd.ClearGSVSatInfoDataEvent = new SignalQuality.ClearGSVSatInfoEventHandler(parser.ClearGSVSatInfoData);
            wnd.UpdateSignalQuality(ref parser);
            List<NP_SAT_INFO>[] sats = Field<List<NP_SAT_INFO>[]>(wnd, "m_listSatInfo");
            // Index 0 holds the GPS satellites and index 1 the GLONASS ones, in GSV order.
            Assert.Equal(new[] { 4, 5, 9 }, sats[0].ConvertAll(s => s.nPRN));
            Assert.Equal(new[] { 46, 41, 39 }, sats[0].ConvertAll(s => s.nSignalQuality));
            Assert.Equal(new[] { 1, 1, 0 }, sats[0].ConvertAll(s => s.bUsedInSolution));   // PRN 9 not in GSA
            Assert.Equal(new[] { 35, 42 }, sats[1].ConvertAll(s => s.nSignalQuality));

            Field<ToolStripMenuItem>(wnd, "toolStripMenuItemClear").PerformClick();
            Assert.Empty(sats[0]);
            wnd.UpdateSignalQuality(ref parser);   // the parser's GSV stores were cleared too
            Assert.Empty(sats[0]);
            Assert.Empty(sats[1]);
        }
    }

    [Fact]
    public void AzimuthElevation_HoldsSatPositionsByConstellation()
    {
        DataSrc dataSrc = NewDataSrc();
        Feed(dataSrc, Epoch);
        CNMEAParserWin32 parser = DataSrc.m_NMEAParser32;
        using (AzimuthElevation wnd = new AzimuthElevation(parser))
        {
            wnd.UpdateAzimuthElevation(ref parser);
            List<CAzimuthElevationWndSatData>[] sats = Field<List<CAzimuthElevationWndSatData>[]>(wnd, "m_listSatData");
            Assert.Equal(3, sats[0].Count);
            Assert.Equal(4, sats[0][0].m_nPRN);
            // GSV gives elevation before azimuth, so "04,40,083" becomes azimuth 83 and elevation
            // 40.
            Assert.Equal(83.0, sats[0][0].m_dAzimuth);
            Assert.Equal(40.0, sats[0][0].m_dElevation);
            Assert.Equal(1, sats[0][0].m_bUsedInSolution);
            Assert.Equal(0, sats[0][2].m_bUsedInSolution);
            Assert.Equal(72, sats[1][1].m_nPRN);
            Assert.Equal(210.0, sats[1][1].m_dAzimuth);
            wnd.ClearAzimElevPlot();
            Assert.Empty(sats[0]);
        }
    }

    [Fact]
    public void ScatterPlot_PlotsEachFixAroundFirstFix_WithStatistics()
    {
        DataSrc dataSrc = NewDataSrc();
        CNMEAParserWin32 parser = DataSrc.m_NMEAParser32;
        using (ScatterPlot wnd = new ScatterPlot(parser, "", "", false))
        {
            Feed(dataSrc, Epoch);
            Feed(dataSrc, Gga1);
            wnd.UpdateScatterPlot(ref parser);
            wnd.UpdateScatterPlot(ref parser);   // a GSA update: same GGA, no new point
            Feed(dataSrc, Gga2);
            wnd.UpdateScatterPlot(ref parser);
            // 123520.00 from Gga2 is shown as 12:35:20. SVs Tracked counts the 3 GPS plus 2
            // GLONASS satellites from the GSV sentences.
            Assert.Equal("12:35:20", Row(wnd, "UTC Time"));
            Assert.Equal("5", Row(wnd, "SVs Tracked"));
            Assert.Equal("2", Row(wnd, "Fixes"));
            Assert.Equal("First Fix", Row(wnd, "Reference"));
            Assert.Equal(48.1173.ToString("F6"), Row(wnd, "Ref. Latitude"));
            Assert.Equal(48.1174.ToString("F6"), Row(wnd, "Latitude"));
            // The first fix is the reference, so the two errors are 0 m and about 11.13 m. The
            // asserted CEP 50% is the smaller value and Max Error the larger.
            Assert.Equal(0.0.ToString("F2") + " m", Row(wnd, "CEP 50%"));
            Assert.Equal(11.13.ToString("F2") + " m", Row(wnd, "Max Error"));

            // context actions hand the current position on
            List<string> posts = new List<string>();
            wnd.SetCurrPosAsRefEvent += (s, e) => posts.Add("ref " + e.Lat + "," + e.Lon);
            wnd.LaunchMapwithInitEvent += (s, e) => posts.Add("map " + e.Lat + "," + e.Lon);
            Field<ToolStripMenuItem>(wnd, "toolStripMenuItemSetRef").PerformClick();
            Field<ToolStripMenuItem>(wnd, "toolStripMenuItemShowMap").PerformClick();
            // Both events carry the latest fix, formatted with six decimals.
            Assert.Equal(new[] { "ref 48.117400,11.516667", "map 48.117400,11.516667" }, posts);
        }
    }

    [Fact]
    public void ScatterPlot_ResetAndReferenceRule()
    {
        DataSrc dataSrc = NewDataSrc();
        CNMEAParserWin32 parser = DataSrc.m_NMEAParser32;
        // With the user reference in use, Gga1 lies 0.0001° north of it. That is about 11.13 m, so
        // the single fix gives CEP 50% of 11.13 m.
        using (ScatterPlot wnd = new ScatterPlot(parser, "48.1172", "11.516667", true))
        {
            Feed(dataSrc, Gga1);
            wnd.UpdateScatterPlot(ref parser);
            Assert.Equal("User", Row(wnd, "Reference"));
            Assert.Equal(11.13.ToString("F2") + " m", Row(wnd, "CEP 50%"));

            wnd.ResetData(SPLOT_RESET.RESET_SPLOT_DATA);   // keeps the reference
            Assert.Equal("0", Row(wnd, "Fixes"));
            Assert.Equal(48.1172.ToString("F6"), Row(wnd, "Ref. Latitude"));

            // Gga2 then becomes the reference, so Ref. Latitude reads 48.1174.
            wnd.ResetData(SPLOT_RESET.RESET_SPLOT_ALL);    // the next fix becomes the reference
            Assert.Equal("", Row(wnd, "Ref. Latitude"));
            Feed(dataSrc, Gga2);
            wnd.UpdateScatterPlot(ref parser);
            Assert.Equal("First Fix", Row(wnd, "Reference"));
            Assert.Equal(48.1174.ToString("F6"), Row(wnd, "Ref. Latitude"));

            wnd.SetReferencePos("48.1173", "11.516667", false);   // not used: stays on the first fix
            Assert.Equal(48.1174.ToString("F6"), Row(wnd, "Ref. Latitude"));
            // Switching to the user point 48.1173 makes the remaining Gga2 fix again about 11.13 m
            // off.
            wnd.SetReferencePos("48.1173", "11.516667", true);
            Assert.Equal("User", Row(wnd, "Reference"));
            Assert.Equal(11.13.ToString("F2") + " m", Row(wnd, "Max Error"));
        }
    }
}
