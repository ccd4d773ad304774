/*
 * Holds the values of one parsed RMC record as public mutable fields: time, date, validity,
 * position, ground speed, course and magnetic variation. It also holds fields named as earlier
 * readings and a derived acceleration next to the current ones. The constructor zeroes every
 * field, and Dispose only suppresses finalization.
 */
using System;


namespace PriraLor
{
    public class NP_DATA_RMC : IDisposable
    {
        public int nHour;
        public int nMinute;
        public int nSecond;
        public int nDataValid;
        public double dLatitude;
        public double dLongitude;
        public double dGroundSpeed;
        public double dCourse;
        public int nDay;
        public int nMonth;
        public int nYear;
        public double dMagVar;
        public uint dCCount;
        /// <summary>
        /// These old-value fields start at 0 like the current ones, so before any update old and
        /// new values match.
        /// </summary>
        public double dOldm2Speed;
        public int nOldSeconds;
        public double dAcceleration;
        public uint uRxCount;
        public int nOldDataValid;
        public int fixCheck;

        /// <summary>
        /// All nineteen fields are set to zero explicitly, the same values the field defaults would
        /// give.
        /// </summary>
        public NP_DATA_RMC()
        {

            nHour = 0;
            nMinute = 0;
            nSecond = 0;
            nDataValid = 0;
            dLatitude = 0.0;
            dLongitude = 0.0;
            dGroundSpeed = 0.0;
            dCourse = 0.0;
            nDay = 0;
            nMonth = 0;
            nYear = 0;
            dMagVar = 0.0;
            dCCount = 0;
            dOldm2Speed = 0.0;
            nOldSeconds = 0;
            dAcceleration = 0.0;
            uRxCount = 0;
            nOldDataValid = 0;
            fixCheck = 0;
        }
        #region IDisposable Members

        /// <summary>
        /// With bDisposing true, finalization is suppressed; otherwise nothing is done.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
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
