// Placeholder of the build skeleton: the members callers compile against; the area owner replaces it with the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PriraLor
{
    public class SessionSelWnd : Form
    {
        public delegate void SessionSelClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void SessionSelRunEvHandler(object sender, SessionSelRunEventArgs e);
        public delegate void SelProductEvHandler(object sender);
        public event SessionSelClosingEvHandler SessionSelClosingEvent;
        public event SessionSelRunEvHandler SessionSelRunEvent;
        public event SelProductEvHandler SelProductEvent;
        public SessionSelWnd(DataSrc data, SessionControl sessCtrl, int sessID) { }
        public void SetNewProductSel(string module) { }
    }
    public class FileConvWnd : Form
    {
        public delegate void FileConvWndClosingEvHandler(object sender, FormClosingEventArgs e);
        public event FileConvWndClosingEvHandler FileConvWndClosingEvent;
        public FileConvWnd(DataSrc data) { }
    }
    public class SettingsWnd : Form
    {
        public delegate void DisAutoChangeBaudDel(IntTypeEventArgs e);
        public delegate void SetDisMtkEASYDel(IntTypeEventArgs e);
        public delegate void SettingsWndClosingEventHandler(object sender, FormClosingEventArgs e);
        public DisAutoChangeBaudDel DisAutoChangeBaudEvent;
        public SetDisMtkEASYDel SetDisMtkEASYEvent;
        public event SettingsWndClosingEventHandler SettingsWndClosingEvent;
    }
    public class AboutPriraLorWnd : Form
    {
        public delegate void AboutPriraLorWndClosingEvHandler(object sender, FormClosingEventArgs e);
        public event AboutPriraLorWndClosingEvHandler AboutPriraLorWndClosingEvent;
    }
    public class SystemSleepCtrl
    {
        public void KeepSystemAwake() { }
        public void ResumeSystemSleepMode() { }
    }
    public class MTKHostMgrWnd : Form
    {
        public delegate void MTKHostMgrClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void MTKHostMgrCmdEvHandler(object sender, IntTypeEventArgs e);
        public event MTKHostMgrClosingEvHandler MTKHostMgrClosingEvent;
        public event MTKHostMgrCmdEvHandler MTKHostMgrCmdEvent;
        public event FileDLCtrl.FileDLCtrlCmdEvHandler FileDLCtrlCmdEvent;
        public MTKHostMgrWnd(DataSrc data) { }
        public void MessagePanelUpdate(string str) { }
        public void MessagePanelUpdate(int epoSeq, int result) { }
        public void MTKHostDisUpdate(string str) { }
        public void HostEPOAiding() { }
        public void EpoProgBrUpdateStep() { }
        public void ClearEpoStatusDisplay() { }
        public void SetFileDLProtocol(int proto) { }
        public void QueryEPOStatus() { }
    }
    public class FileDLCtrl
    {
        public delegate void FileDLCtrlCmdEvHandler(object sender, SysAidCmdArgs e);
        public FileDLCtrl(DataSrc data, MainForm form) { }
        public void FileDLCtrlCmdFeature(object sender, SysAidCmdArgs e) { }
    }
}
