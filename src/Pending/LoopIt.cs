// Placeholder of the build skeleton: the members callers compile against; the area owner replaces it with the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PriraLor
{
    public class TestModeCtrlPlaceholder
    {
        public void StartTMDTimerInSec(uint sec) { }
        public void StopTModeService() { }
    }
    public class TestHandleCtrl
    {
        protected LoopItWnd theLoopIt;
        protected TestModeCtrlPlaceholder theTestModeCtrl = new TestModeCtrlPlaceholder();
        public TMODE_FSM_STATE CurrTModeState;
        public TestHandleCtrl(LoopItWnd lpIt) { theLoopIt = lpIt; }
    }
    public class LoopItWnd : Form
    {
        public delegate void LoopItClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void SendTestCmdEvHandler(object sender, SendTestCmdEventArgs e);
        public event LoopItClosingEvHandler LoopItClosingEvent;
        public event SendTestCmdEvHandler SendTestCmdEvent;
        public LoopItWnd(bool engRun, MODULE_SEL_TYPE modType, DataSrc data, string defUserPath) { }
        public int SigMuteSec { get { return 0; } }
        public void StopTheTest() { }
        public void UpdateModuleType(MODULE_SEL_TYPE modType) { }
        public void UpdateResetTypePerModule(MODULE_SEL_TYPE modType) { }
        public void UpdatePosFixTTFF(IntTypeEventArgs e) { }
        public void UpdateNavInfo(int nav) { }
        public void UpdateTrkInfo(SatTrkInfoEventArgs e) { }
        public void LoopItStart(bool start) { }
        public void MuteGSimSignal() { }
        public void SetGSimWithCurrPwrLevel() { }
        public void ResetProgSecAsReaqcTimer() { }
        public void StopTModeService() { }
        public void WriteLbCmdsWnd(string str, bool done) { }
        public void SetDelaySecDisplay(string str) { }
        public bool ReachStopPwrLevel() { return false; }
        public void DecrementCurrPwrLevel(float step) { }
        public double GetPwrStepSize() { return 0; }
    }
}
