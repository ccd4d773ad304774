// Placeholder of the build skeleton: the members callers compile against; the area owner replaces it with the real class.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
namespace PriraLor
{
    public class Fio : IDisposable
    {
        public Fio(DataSrc data) { }
        public void Close() { }
        public void Dispose() { }
        public bool OpenReplayFile(string path) { return false; }
        public bool CloseReplayFile() { return false; }
        public bool IsReplayFileOpened() { return false; }
        public void SetReplayInterval(int ms) { }
        public void StartPlayFile() { }
        public void StopPlayFile() { }
        public void RewindReplayFile() { }
        public bool OpenMsgRecordFile(string path) { return false; }
        public bool CloseMsgRecordFile() { return false; }
        public bool IsMsgRecordFileOpened() { return false; }
        public void WriteMsgRecordLog(string str) { }
        public bool OpenRawDataRecordFile(string path) { return false; }
        public bool CloseRawDataRecordFile() { return false; }
        public bool IsRawDataRecordFileOpened() { return false; }
        public void WriteRawDataRecordLog(string str) { }
        public void WriteRawDataRecordLog(byte[] data, int len) { }
        public bool OpenEngSatsInfoFile(string path) { return false; }
        public bool CloseEngSatsInfoFile() { return false; }
        public bool IsEngSatsInfoFileOpened() { return false; }
        public void WriteEngSatsInfoLog(string str) { }
        public bool OpenEngPosStatsFile(string path) { return false; }
        public bool CloseEngPosStatsFile() { return false; }
        public bool IsEngPosStatsFileOpened() { return false; }
        public void WriteEngPosStatsLog(string str) { }
        public bool OpenNavStateRecordFile(string path) { return false; }
        public bool CloseNavStateRecordFile() { return false; }
        public bool IsNavStateRecordFileOpened() { return false; }
        public void WriteNavStateRecordLog(string str) { }
        public bool OpenTestModeRecordFile(string path) { return false; }
        public bool CloseTestModeRecordFile() { return false; }
        public bool IsTestModeRecordFileOpened() { return false; }
        public void WriteTestModeRecordLog(string str) { }
    }
    internal class NavStateTestControl
    {
        public NavStateTestControl(DataSrc data) { }
        public bool Ready { get { return false; } }
        public NavStateType UpdateAndCheckState(string str) { return NavStateType.STATUS_NOCHANGE; }
        public int CheckNavState(string str, int updateSet) { return 99; }
        public int CheckTrkState(SAT_SRC_TYPE src, int satCount, int updateSet) { return 99; }
        public void StopNavStateSvc() { }
    }
    public class CSio : IDisposable
    {
        public static SerialPort _serialPort;
        public object OpenPort(string name, string baud, Parity parity, int dataBits, StopBits stopBits) { return null; }
        public int IsSerialPortOpen() { return 0; }
        public bool Write(byte[] data, int size) { return false; }
        public bool Write(string str) { return false; }
        public void Close() { }
        public void Dispose() { }
    }
    public class DelayWork
    {
        public void DelayInMs(uint ms) { }
    }
    public partial class DataSrc
    {
        public const int SIO_BLOCK_BUFF_SIZE = 4096;
        public void PostAndLogNavStateTestData(int state) { }
    }
}
