// Placeholder of the build skeleton: the members callers compile against; the area owner replaces it with the real class.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
namespace PriraLor
{
    public class CNMEAParser
    {
        public void SetAutoDetCount(bool on) { }
        public void StopTTFFProc() { }
        public void RegisterUpdateSrc(FRONT_UPDATE_SRC src) { }
        public void DeRegisterUpdateSrc(FRONT_UPDATE_SRC src) { }
        public void GetGPGGAData(out NP_DATA_GGA data) { data = new NP_DATA_GGA(); }
        public void GetGPGSAData(out NP_DATA_GSA data) { data = new NP_DATA_GSA(); }
        public void GetGPRMCData(out NP_DATA_RMC data) { data = new NP_DATA_RMC(); }
        public void GetGPGSVData(out NP_DATA_GSV data) { data = new NP_DATA_GSV(); }
        public void GetGLGSVData(out NP_DATA_GSV data) { data = new NP_DATA_GSV(); }
        public void GetGAGSVData(out NP_DATA_GSV data) { data = new NP_DATA_GSV(); }
        public void GetBDGSVData(out NP_DATA_GSV data) { data = new NP_DATA_GSV(); }
        public void GetRMCPropData(out RMC_PROP_DATA data) { data = new RMC_PROP_DATA(); }
    }
    public class CNMEAParserWin32 : CNMEAParser, IDisposable
    {
        public MTKIO m_MTKIO = new MTKIO();
        public CNMEAParserWin32(DataSrc data) { }
        public void Dispose() { }
        public void StartInputNMEAThread() { }
        public void StartPropNMEAThread() { }
        public void KillInputNmeaThread() { }
        public void KillPropNmeaThread() { }
        public void PumpProtocol(byte[] data, uint len) { }
        public unsafe void ProcessNMEA(byte* buf, uint len, bool b) { }
        public void ProcessValidData(string sentence, bool updateSet) { }
        public unsafe SAT_SRC_TYPE GetSatSrcType(int opt, sbyte* sentence) { return SAT_SRC_TYPE.SRC_NONE; }
        public void SetTTFFPending() { }
        public void SetNewGGA(int val) { }
        public void SetNMEAVersion(NMEA_VER_STD ver) { }
        public void SetChipsetVendorInParser(MODULE_SEL_TYPE type) { }
        public void SetUseTimestamp(bool on) { }
        public void SetEngProc(bool on) { }
        public void ResetData() { }
        public void ClearGSVSatInfoData(object sender, IntTypeEventArgs e) { }
    }
    public class NMEATELIT
    {
        public NMEATELIT(DataSrc data) { }
        public DATA_MODRIMURAW GetMODRImuRawData() { return new DATA_MODRIMURAW(); }
        public DATA_BARORAW GetMODRBaroRawData() { return new DATA_BARORAW(); }
        public DATA_MODRSTATE GetMODRStateData() { return new DATA_MODRSTATE(); }
        public DATA_MODRIMU1T GetMODRImu1TData() { return new DATA_MODRIMU1T(); }
        public void ResetMoDRData() { }
        public void SetEngProc(bool on) { }
    }
}
