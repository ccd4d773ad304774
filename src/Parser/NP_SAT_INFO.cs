/*
 * Describes one satellite in a GSV table with five integer fields, all zeroed on construction;
 * Dispose only suppresses finalization.
 */
using System;

namespace PriraLor
{
    public class NP_SAT_INFO : IDisposable
    {

        public int nPRN;
        public int nSignalQuality;
        /// <summary>
        /// Kept as an int, not a bool; 0 is the value set by the constructor and by
        /// NP_DATA_GSV.ClearSatsInfo.
        /// </summary>
        public int bUsedInSolution;
        public int nAzimuth;
        public int nElevation;

       

        public NP_SAT_INFO()
        {
            nPRN = 0;
            nSignalQuality = 0;
            bUsedInSolution = 0;
            nAzimuth = 0;
            nElevation = 0;
            
        }

        #region IDisposable Members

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
