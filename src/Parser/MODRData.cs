/*
 * Declares plain data records for parsed receiver output: raw IMU readings, raw barometer
 * readings, a status and calibration set, and a large combined position and sensor record. Each
 * constructor sets every field to a known default, so a fresh record can be read before any parse
 * fills it. Fields are public and written directly by callers. Each class follows the IDisposable
 * pattern with an empty virtual Dispose(bool), so disposing releases nothing unless a derived
 * class overrides it.
 */
using System;
using System.Windows.Forms;

namespace PriraLor
{
    /// <summary>
    /// Raw sensor record: a 10-byte type buffer, a time string, a temperature and X/Y/Z integers
    /// for the gyro, accelerometer and magnetometer groups.
    /// </summary>
    public class DATA_MODRIMURAW : IDisposable
    {
        public DATA_MODRIMURAW()
        {
            // A new array per instance, so records never share a type buffer; indices 0 to 9 are
            // valid unless the field is replaced.
            chDataType = new byte[10];
            // Empty rather than null, so string calls on a fresh record do not throw.
            sUTCTime = "";
            iImuSenTemp = 0;
            iGyroX = 0;
            iGyroY = 0;
            iGyroZ = 0;
            iAccX = 0;
            iAccY = 0;
            iAccZ = 0;
            iMagX = 0;
            iMagY = 0;
            iMagZ = 0;
        }

        /// <summary>
        /// Calls the virtual hook, then suppresses finalization; calling it again has no further
        /// effect here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty hook for derived classes to release resources; disposing true means a Dispose
        /// call, not a finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public byte[] chDataType;
        public String sUTCTime;
        public int iImuSenTemp;
        public int iGyroX;
        public int iGyroY;
        public int iGyroZ;
        public int iAccX;
        public int iAccY;
        public int iAccZ;
        public int iMagX;
        public int iMagY;
        public int iMagZ;
    };

    /// <summary>
    /// Same layout idea as the IMU record: a 10-byte type buffer, a time string, a temperature and
    /// one pressure value.
    /// </summary>
    public class DATA_BARORAW : IDisposable
    {
        public DATA_BARORAW()
        {
            chDataType = new byte[10];
            sUTCTime = "";
            iBaroSenTemp = 0;
            dBarom = 0;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public byte[] chDataType;
        public String sUTCTime;
        public int iBaroSenTemp;
        /// <summary>
        /// Unsigned 32-bit, so it holds 0 to 4294967295 and cannot carry a negative reading.
        /// </summary>
        public uint dBarom;
    };

    /// <summary>
    /// Status record without a type buffer; every numeric field is unsigned and starts at 0.
    /// </summary>
    public class DATA_MODRSTATE : IDisposable
    {
        public DATA_MODRSTATE()
        {
            sUTCTime = "";
            iSensorCalib = 0;
            iOdoCalib = 0;
            iGyroCurateCalib = 0;
            iGyroOfstCalib = 0;
            iAccCurateCalib = 0;
            iAccOfstCalib = 0;
            iDRStatus = 0;
            iHeadingStatus = 0;
            iSpeedStatus = 0;
            iReserve1 = 0;
            iReserve2 = 0;
            iReserve3 = 0;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public String sUTCTime;
        public uint iSensorCalib;
        public uint iOdoCalib;
        public uint iGyroCurateCalib;
        public uint iGyroOfstCalib;
        public uint iAccCurateCalib;
        public uint iAccOfstCalib;
        public uint iDRStatus;
        public uint iHeadingStatus;
        public uint iSpeedStatus;
        public uint iReserve1;
        public uint iReserve2;
        public uint iReserve3;
    };

    /// <summary>
    /// Combined record: doubles for latitude and longitude, floats for most measured values, ints
    /// for counts and status, and signed bytes for single codes.
    /// </summary>
    public class DATA_MODRIMU1T : IDisposable
    {
        public DATA_MODRIMU1T()
        {
            sUTCTime = "";
            cRmcFixVal = 0;
            dLatitude = 0;
            dLongitude = 0;
            fGSpeed = 0;
            fGCourse = 0;
            fVelMeter = 0;
            fDCourse = 0;
            fPHeading = 0;
            fDistance = 0;
            fVgpGab = 0;
            fHGPGap = 0;
            nGGAFixInd = 0;
            nGSAFixStatus = 0;
            nGGANmSat = 0;
            fHDop = 0;
            fPDop = 0;
            fVDop = 0;
            fGDop = 0;
            fEhpE = 0;
            fMajAxis = 0;
            fMinAxis = 0;
            fGAngle = 0;
            fGNCov = 0;
            fGECov = 0;
            fGVcov = 0;
            nSpdPulse = 0;
            nRearInf = 0;
            fAftGy1sVal = 0;
            fDrOdoSf = 0;
            nOffsetZ = 0;
            fDrHdgGab = 0;
            nTempHdgStatus = 0;
            nOdoCal = 0;
            nGyBiasVal = 0;
            nStopCondi = 0;
            nVehStopCondi = 0;
            fGSpdVal = 0;
            nGPSHdPEr = 0;
            fVersion = 0;
            fDmGSpd = 0;
            nOffsetAy = 0;
            fFmAz = 0;
            fMAy = 0;
            fVm = 0;
            fDmAy = 0;
            nDirAxis = 0;
            fMAz2 = 0;
            fMAy2 = 0;
            fDmGSpd1 = 0;
            fDenCalPitch = 0;
            fDenCalRoll = 0;
            fAngRadPitch = 0;
            fAngRadRoll = 0;
            nSnrAvgInt = 0;
            fPrssHps = 0;
            // These two codes are the only fields that start non-zero, at 0x20.
            rmcMagEWCode = 0x20;
            rmcV3Code = 0x20;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public String sUTCTime;
        /// <summary>
        /// Signed byte, range -128 to 127.
        /// </summary>
        public sbyte cRmcFixVal;
        public double dLatitude;
        public double dLongitude;
        public float fGSpeed;
        public float fGCourse;
        public float fVelMeter;
        public float fDCourse;
        public float fPHeading;
        public float fDistance;
        public float fVgpGab;
        public float fHGPGap;
        public int nGGAFixInd;
        public int nGSAFixStatus;
        public int nGGANmSat;
        public float fHDop;
        public float fPDop;
        public float fVDop;
        public float fGDop;
        public float fEhpE;
        public float fMajAxis;
        public float fMinAxis;
        public float fGAngle;
        public float fGNCov;
        public float fGECov;
        public float fGVcov;
        public int nSpdPulse;
        public int nRearInf;
        public float fAftGy1sVal;
        public float fDrOdoSf;
        public int nOffsetZ;
        public float fDrHdgGab;
        public int nTempHdgStatus;
        public int nOdoCal;
        public int nGyBiasVal;
        public int nStopCondi;
        public int nVehStopCondi;
        public float fGSpdVal;
        public int nGPSHdPEr;
        public float fVersion;
        public float fDmGSpd;
        public int nOffsetAy;
        public float fFmAz;
        public float fMAy;
        public float fVm;
        public float fDmAy;
        public int nDirAxis;
        public float fMAz2;
        public float fMAy2;
        public float fDmGSpd1;
        public float fDenCalPitch;
        public float fDenCalRoll;
        public float fAngRadPitch;
        public float fAngRadRoll;
        public int nSnrAvgInt;
        public float fPrssHps;
        public sbyte rmcMagEWCode;
        public sbyte rmcV3Code;
    };
}
