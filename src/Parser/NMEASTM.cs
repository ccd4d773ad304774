/*
 * Declares plain DR records for state, step, update, 3-D gyro, 3-D accelerometer and calibration
 * values, each zeroed by its constructor and each with an empty Dispose hook. NMEASTM creates and
 * owns one instance of each record except DATA_DRUPD. Its getters hand out those same references,
 * so a caller's writes are seen by every other holder. Dispose releases the records and clears the
 * fields, after which the getters return null. A static check tells whether a sentence text
 * contains GPGGA or GPGSA.
 */
using System;
using System.Windows.Forms;

namespace PriraLor
{
    /// <summary>
    /// DR state snapshot: a CPU time stamp, position as doubles, heading and speed as floats, and
    /// three doubles for the gyro and odometer factors.
    /// </summary>
    public class DATA_DRSTATE : IDisposable
    {
        public DATA_DRSTATE()
        {
            dCpuTimeStamp = 0;
            dLat = 0;
            dLon = 0;
            fHeading = 0;
            fSpeed = 0;
            dGyroOffset = 0;
            dGyroGain = 0;
            dOdoScale = 0;
        }

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) 
        {
        }

        public double dCpuTimeStamp;
        public double dLat;
        public double dLon;
        public float fHeading;
        public float fSpeed;
        public double dGyroOffset;
        public double dGyroGain;
        public double dOdoScale;
    };

    /// <summary>
    /// Per-step values; bValidOdo is an int where 0 is the default.
    /// </summary>
    public class DATA_DRSTEP : IDisposable
    {
        public DATA_DRSTEP()
        {
            fSampleCount = 0;
            dAveGyroVolts = 0;
            dGyroNoise = 0;
            fTotOdoStep = 0;
            fDeltaOdoCount = 0;
            dDeltaCpuTime = 0;
            bValidOdo = 0;
        }

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) 
        {
        }

        public float fSampleCount;
        public double dAveGyroVolts;
        public double dGyroNoise;
        public float fTotOdoStep;
        public float fDeltaOdoCount;
        public double dDeltaCpuTime;
        public int bValidOdo;
    };

    /// <summary>
    /// Update record; NMEASTM holds no instance of it, so callers create their own.
    /// </summary>
    public class DATA_DRUPD : IDisposable
    {
        public DATA_DRUPD()
        {
            dLat = 0;
            dLon = 0;
            dHeading = 0;
            dGyroGain = 0;
            dGyroOffset = 0;
            dOdoScale = 0;
            dGyroOvsT = 0;
        }

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) 
        {
        }

        public double dLat;
        public double dLon;
        public double dHeading;
        public double dGyroGain;
        public double dGyroOffset;
        public double dOdoScale;
        public double dGyroOvsT;
    };

    /// <summary>
    /// Raw 3-axis gyro sample with a time stamp, an odometer value and an int reverse flag.
    /// </summary>
    public class DATA_DR3DGYRO : IDisposable
    {
        public DATA_DR3DGYRO()
        {
            dCpuTimeStamp = 0;
            dRawX = 0;
            dRawY = 0;
            dRawZ = 0;
            dOdometer = 0;
            bReverse = 0;
        }

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) 
        {
        }

        public double dCpuTimeStamp;
        public double dRawX;
        public double dRawY;
        public double dRawZ;
        public double dOdometer;
        public int bReverse;
    };

    /// <summary>
    /// Raw 3-axis accelerometer sample with a time stamp.
    /// </summary>
    public class DATA_DR3DACC : IDisposable
    {
        public DATA_DR3DACC()
        {
            dCpuTimeStamp = 0;
            dRawX = 0;
            dRawY = 0;
            dRawZ = 0;
        }

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) 
        {
        }

        public double dCpuTimeStamp;
        public double dRawX;
        public double dRawY;
        public double dRawZ;
    };

    /// <summary>
    /// Calibration flags kept as ints, all 0 by default.
    /// </summary>
    public class DATA_DRCAL : IDisposable
    {
        public DATA_DRCAL()
        {
            bDrCalibed = 0;
            bOdoGainCalibed = 0;
            bGyroGainCalibed = 0;
            bbGyroOffCalibed = 0;
            bReserved = 0;
        }

        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) 
        {
        }

        public int bDrCalibed;
        public int bOdoGainCalibed;
        public int bGyroGainCalibed;
        public int bbGyroOffCalibed;
        public int bReserved;
    };

	public class NMEASTM : IDisposable
    {
		/// <summary>
		/// Creates every owned record up front, so the getters return non-null until Dispose.
		/// </summary>
		public NMEASTM()
		{
			m_DataDrState = new DATA_DRSTATE();
			m_DataDrStep = new DATA_DRSTEP();
			m_DataDr3DGyro = new DATA_DR3DGYRO();
			m_DataDr3DAcc = new DATA_DR3DACC();
			m_DataDrCal = new DATA_DRCAL();
		}
		/// <summary>
		/// Returns the shared instance, not a copy.
		/// </summary>
		public DATA_DRSTATE GetDRStateData()
		{
			return m_DataDrState;
		}
		public DATA_DRSTEP GetDRStepData()
		{
			return m_DataDrStep;
		}

		public DATA_DR3DGYRO GetDR3DGyroData()
		{
			return m_DataDr3DGyro;
		}
		public DATA_DR3DACC GetDR3DAccData()
		{
			return m_DataDr3DAcc;
		}

		public DATA_DRCAL GetDRCalData()
		{
			return m_DataDrCal;
		}

        /// <summary>
        /// Case-sensitive substring test: "$GPGGA,..." gives true, while "$GNGGA,..." gives false.
        /// A null msg throws.
        /// </summary>
        public static bool Message(String msg)
        {
            bool bResult = false;
            if ((msg.Contains("GPGGA")) || (msg.Contains("GPGSA")))
                bResult = true;

            return bResult;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Records are released only on the disposing path; no finalizer is declared here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Release();
        }

        /// <summary>
        /// Each record is disposed and then its field is set to null; the null checks make a second
        /// Release a no-op.
        /// </summary>
        private void Release()
        {
            if (m_DataDrState != null)
                m_DataDrState.Dispose();
            m_DataDrState = null;

            if (m_DataDrStep != null)
                m_DataDrStep.Dispose();
            m_DataDrStep = null;

            if (m_DataDr3DGyro != null)
                m_DataDr3DGyro.Dispose();
            m_DataDr3DGyro = null;

            if (m_DataDr3DAcc != null)
                m_DataDr3DAcc.Dispose();
            m_DataDr3DAcc = null;

            if (m_DataDrCal != null)
                m_DataDrCal.Dispose();
            m_DataDrCal = null;
        }

        private DATA_DRSTATE m_DataDrState;
        private DATA_DRSTEP m_DataDrStep;
        private DATA_DR3DGYRO m_DataDr3DGyro;
        private DATA_DR3DACC m_DataDr3DAcc;
        private DATA_DRCAL m_DataDrCal;
    };
}
