/*
 * Holds the values of one parsed GGA record as public mutable fields that other code reads and
 * writes directly. The constructor sets every numeric field to zero, and Dispose releases nothing
 * but suppresses finalization.
 */
using System;

namespace PriraLor
{
    public class NP_DATA_GGA : IDisposable
    {
        public int nHour;
        public int nMinute;
        public int nSecond;
        public double dLatitude;
        public double dLongitude;
        public int nGPSQuality;
        public int nNumOfSatsInUse;
        public double dHDOP;
        public double dAltitudeMSL;
        public double dAltitudeGeoid;
        public double dAltitudeEllipsoid;
        public int nOldVSpeedSeconds;
        public double dOldVSpeedAlt;
        public double dVertSpeed;
        public uint uRxCount;
        /// <summary>
        /// bNewGGA is not assigned in the constructor, but as an int field it still starts at 0.
        /// </summary>
        public int bNewGGA;



        public NP_DATA_GGA()
        {

            nHour = 0;
            nMinute = 0;
            nSecond = 0;
            dLatitude = 0.0;
            dLongitude = 0.0;
            nGPSQuality = 0;
            nNumOfSatsInUse = 0;
            dHDOP = 0.0;
            dAltitudeMSL = 0.0;
            dAltitudeGeoid = 0.0;
            dAltitudeEllipsoid = 0.0;
            nOldVSpeedSeconds = 0;
            dOldVSpeedAlt = 0.0;
            dVertSpeed = 0.0;
            uRxCount = 0;

        }
        #region IDisposable Members

        /// <summary>
        /// With bDisposing false nothing happens; with true only finalization is suppressed, since
        /// this class holds only numeric fields and no resources to free.
        /// </summary>
        protected virtual void  Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
