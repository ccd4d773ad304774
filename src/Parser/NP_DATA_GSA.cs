/*
 * Holds one parsed GSA record as public mutable fields: tracking and fix modes,
 * dilution-of-precision values, and four fixed-size satellite lists with a matching count per
 * list. The constructor zeroes the scalar fields and allocates the arrays; Dispose only suppresses
 * finalization.
 */
using System;

namespace PriraLor
{
    public class NP_DATA_GSA : IDisposable
    {
        public int nTrackingMode;
        public int nFixMode;
        public  int[] GPGSASatsInSolution;
        public  int[] GLGSASatsInSolution;
        public  int[] GAGSASatsInSolution;
        public  int[] BDGSASatsInSolution;
        public double dPDOP;
        public double dHDOP;
        public double dVDOP;
        public uint uRxCount;
        public uint GPSSatsCount;
        public uint GLOSatsCount;
        public uint GALSatsCount;
        public uint BDSSatsCount;


        public NP_DATA_GSA()
        {

            nTrackingMode = 0;
            nFixMode = 0;
            // Each list gets 48 slots, all 0 at first; code that fills them must stay within
            // indexes 0 to 47.
            GPGSASatsInSolution = new int[48];
            GLGSASatsInSolution = new int[48];
            GAGSASatsInSolution = new int[48];
            BDGSASatsInSolution = new int[48];
            dPDOP = 0.0;
            dHDOP = 0.0;
            dVDOP = 0.0;
            uRxCount = 0;
            // These counts are separate from the arrays and are not updated when array entries
            // change.
            GPSSatsCount = 0;
            GLOSatsCount = 0;
            GALSatsCount = 0;
            BDSSatsCount = 0;
        }
        #region IDisposable Members

        /// <summary>
        /// The false path does nothing; there are no resources here to release.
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
