// Placeholder of the build skeleton: the members callers compile against; the area owner replaces it with the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PriraLor
{
    public class PanelStatusWnd : Form
    {
        public delegate void PanelStatusClosingEvHandler(object sender, FormClosingEventArgs e);
        public event PanelStatusClosingEvHandler PanelStatusClosingEvent;
        public PanelStatusWnd(CNMEAParserWin32 p) { }
        public void UpdatePanelStatus(ref CNMEAParserWin32 p, double ttff, NMEA_GGA_FIXTYPE fixType) { }
        public void ClearPanelStatusData() { }
    }
    public class NMEAMonitorWnd : Form
    {
        public delegate void NMEAMonitorClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void CopyMsgToCustomFilterHandler(object sender, StringTypeEventArgs e);
        public delegate string PostRcTBoxTxRxDel(StringTypeEventArgs e);
        public event NMEAMonitorClosingEvHandler NMEAMonitorClosingEvent;
        public CopyMsgToCustomFilterHandler CopyMsgToCustomFilterEvent;
        public PostRcTBoxTxRxDel PostRcTBoxTxRxEvent;
        public NMEAMonitorWnd(MainForm f) { }
        public void WriteRcTBoxRx(string str, Color color, DATA_DIRECTION dir) { }
        public string PostRcTBoxTxRx(string str) { return str; }
        public void ReleaseViewPause() { }
    }
    public class CustomMonitorWnd : Form
    {
        public delegate void CustomMonitorClosingEvHandler(object sender, FormClosingEventArgs e);
        public event CustomMonitorClosingEvHandler CustomMonitorClosingEvent;
        public CustomMonitorWnd(MainForm f) { }
        public void WriteRcTBoxCustom(string str, Color color) { }
        public void CopyMsgToFilter(string header) { }
        public void ReleaseViewPause() { }
    }
    public class DataOverviewWnd : Form
    {
        public delegate void DataOverviewClosingEvHandler(object sender, FormClosingEventArgs e);
        public event DataOverviewClosingEvHandler DataOverviewClosingEvent;
        public DataOverviewWnd(CNMEAParserWin32 p) { }
        public void UpdateDataOverview(ref CNMEAParserWin32 p) { }
    }
    public class MapWnd : Form
    {
        public delegate void MapWndClosingEvHandler(object sender, FormClosingEventArgs e);
        public event MapWndClosingEvHandler MapWndClosingEvent;
        public void LaunchWebBrowsThread(string pos) { }
    }
    public class ReferencePosWnd : Form
    {
        public delegate void ReferencePosClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void ReferencePosOKEvHandler(object sender, ReferencePosEventArgs e);
        public event ReferencePosClosingEvHandler ReferencePosClosingEvent;
        public event ReferencePosOKEvHandler ReferencePosOKEvent;
        public ReferencePosWnd(MainForm f, string lat, string lon) { }
    }
}
