// Placeholder of the build skeleton: the members callers compile against; the area owner replaces it with the real class.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PriraLor
{
    public class STMDRControlWnd : Form
    {
        public delegate void STMDRControlWndClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void STMDRGyroViewEvHandler(object sender, DialogBoxEventArgs e);
        public delegate void STMDRClearCalCmdEvHandler(object sender, EventArgs e);
        public event STMDRControlWndClosingEvHandler STMDRControlWndClosingEvent;
        public event STMDRGyroViewEvHandler STMDRGyroViewEvent;
        public event STMDRClearCalCmdEvHandler STMDRClearCalCmdEvent;
        public void UpdateSTMDRState(NMEASTM stm) { }
        public void UpdateSTMDRStep(NMEASTM stm) { }
        public void UpdateSTMDRCal(NMEASTM stm) { }
    }
    public class STMDR3DGyroDataView : Form
    {
        public delegate void STMDRGyroViewClosingEvHandler(object sender, FormClosingEventArgs e);
        public event STMDRGyroViewClosingEvHandler STMDRGyroViewClosingEvent;
        public void UpdateSTM3DGyro(NMEASTM stm) { }
        public void UpdateSTMOdoData(NMEASTM stm) { }
        public void UpdateSTM3DAcc(NMEASTM stm) { }
        public void ReleaseViewPause() { }
    }
    public class MODRControlWnd : Form
    {
        public delegate void MODRControlWndClosingEvHandler(object sender, FormClosingEventArgs e);
        public delegate void MODRSetupEventHandler(object sender, DialogBoxEventArgs e);
        public delegate void MODRImu1TDataViewEventHandler(object sender, DialogBoxEventArgs e);
        public delegate void MODRImuRawDataViewEventHandler(object sender, DialogBoxEventArgs e);
        public delegate void MODRSendCmdEventHandler(object sender, StringTypeEventArgs e);
        public event MODRControlWndClosingEvHandler MODRControlWndClosingEvent;
        public event MODRSetupEventHandler MODRSetupEvent;
        public event MODRImu1TDataViewEventHandler MODRImu1TDataViewEvent;
        public event MODRImuRawDataViewEventHandler MODRImuRawDataViewEvent;
        public event MODRSendCmdEventHandler MODRSendCmdEvent;
        public void UpdateMODRState(NMEATELIT telit, CNMEAParserWin32 p) { }
        public void UpdateMOImu1T(NMEATELIT telit, CNMEAParserWin32 p) { }
        public void ClearMODRStatesPanel() { }
    }
    public class MODRImu1TDataView : Form
    {
        public delegate void MODRImu1TDataViewClosingEvHandler(object sender, FormClosingEventArgs e);
        public event MODRImu1TDataViewClosingEvHandler MODRImu1TDataViewClosingEvent;
        public void UpdateMOImu1T(NMEATELIT telit, CNMEAParserWin32 p) { }
        public void ClearIMU1TPanes() { }
    }
    public class MODRImuRawDataView : Form
    {
        public delegate void MODRImuRawDataViewClosingEventHandler(object sender, FormClosingEventArgs e);
        public event MODRImuRawDataViewClosingEventHandler MODRImuRawDataViewClosingEvent;
        public void UpdateMOImuRaw(NMEATELIT telit) { }
        public void UpdateBaroRaw(NMEATELIT telit) { }
        public void ReleaseViewPause() { }
    }
    public partial class MODRSetupWnd
    {
        private Rectangle GetRectToDrawAt(ValueType center, double scale, int width, int height) { return new Rectangle(); }
        private Rectangle GetRectToWriteOnX(Point pt, int width, int height) { return new Rectangle(); }
        private Rectangle GetRectToWriteOnY(Point pt, int width, int height) { return new Rectangle(); }
    }
}
