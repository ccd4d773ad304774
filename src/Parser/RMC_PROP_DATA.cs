/*
 * Holds three single-character codes from an RMC record as signed bytes, each starting as a blank;
 * Dispose only suppresses finalization.
 */
using System;

namespace PriraLor
{
    public class RMC_PROP_DATA : IDisposable
    {

        public sbyte rmcMagEWCode ;
        public sbyte rmcV3Code ;
        public sbyte navStatusV4Code;

        public RMC_PROP_DATA()
        {
            // 0x20 is the ASCII space character, so each code starts as a blank rather than as 0.
            rmcMagEWCode = 0x20;
            rmcV3Code = 0x20;
            navStatusV4Code = 0x20;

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
