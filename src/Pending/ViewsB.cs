// Placeholder of the build skeleton: the members callers compile against; the area owner replaces it with the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PriraLor
{
    public class SignalQuality : Form
    {
        public delegate void SignalQualityClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void ClearGSVSatInfoEventHandler(object sender, IntTypeEventArgs e);
        public event SignalQualityClosingEvHandler SignalQualityClosingEvent;
        public ClearGSVSatInfoEventHandler ClearGSVSatInfoDataEvent;
        public SignalQuality(CNMEAParserWin32 p) { }
        public void UpdateSignalQuality(ref CNMEAParserWin32 p) { }
        public void ClearSignalQualityPlot() { }
    }
    public class AzimuthElevation : Form
    {
        public delegate void AzimuthElevationClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void ClearGSVSatInfoEventHandler(object sender, IntTypeEventArgs e);
        public event AzimuthElevationClosingEvHandler AzimuthElevationClosingEvent;
        public ClearGSVSatInfoEventHandler ClearGSVSatInfoDataEvent;
        public AzimuthElevation(CNMEAParserWin32 p) { }
        public void UpdateAzimuthElevation(ref CNMEAParserWin32 p) { }
        public void ClearAzimElevPlot() { }
    }
    public class ScatterPlot : Form
    {
        public delegate void ScatterPlotClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void SetCurrPosAsRefEvHandler(object sender, ReferencePosEventArgs e);
        public delegate void LaunchMapwithInitHandler(object sender, ReferencePosEventArgs e);
        public event ScatterPlotClosingEvHandler ScatterPlotClosingEvent;
        public event SetCurrPosAsRefEvHandler SetCurrPosAsRefEvent;
        public event LaunchMapwithInitHandler LaunchMapwithInitEvent;
        public ScatterPlot(CNMEAParserWin32 p, string refLat, string refLon, bool refAsDef) { }
        public void UpdateScatterPlot(ref CNMEAParserWin32 p) { }
        public void ResetData(SPLOT_RESET reset) { }
        public void SetReferencePos(string lat, string lon, bool used) { }
    }
}
