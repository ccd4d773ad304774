/*
 * Holds one parsed GSV record: message numbering, satellites in view, and a fixed table of 48
 * per-satellite entries. The entries are reused, so the table is cleared in place rather than
 * reallocated.
 */
using System;

namespace PriraLor
{
    public class NP_DATA_GSV : IDisposable
    {
        public int nTotalNumOfMsg;
        public int nMsgNum;
        public int nTotalNumSatsInView;
        public  NP_SAT_INFO[] SatInfo;
        public uint uRxCount;

        public NP_DATA_GSV()
        {

            nTotalNumOfMsg = 0;
            nMsgNum = 0;
            nTotalNumSatsInView = 0;
            SatInfo = new NP_SAT_INFO[48];

            // Every slot is filled with an object so later code can write fields without null
            // checks.
            for (int i = 0; i <= 47; i++)
                SatInfo[i] = new NP_SAT_INFO();
            
            uRxCount = 0;

        }

        /// <summary>
        /// Resets the five fields of each of the 48 entries in place; the message counters and
        /// uRxCount are left unchanged.
        /// </summary>
        public void ClearSatsInfo()
        {
            for (int i = 0; i <= 47; i++)
            {
                SatInfo[i].bUsedInSolution = 0;
                SatInfo[i].nAzimuth = 0;
                SatInfo[i].nElevation = 0;
                SatInfo[i].nPRN = 0;
                SatInfo[i].nSignalQuality = 0;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Only finalization is suppressed; the entries in SatInfo are not disposed here.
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
