using System;
using System.Linq;

namespace PriraLor
{
    class PriraLorBase : IDisposable
    {
        public enum TTFF_DELAY_MODE
        {
            FIXED_VALUE_MODE,
            RAND_VALUE_MODE,
            ONWARD_VALUE_MODE
        }

        public PriraLorBase()
        {

        }

        private void InstanceDispose()
        {
        }

        /// <summary>
        /// Dispose() calls this with true; overriding classes release their own resources here.
        /// </summary>
        protected virtual void Dispose(bool bDispose)
        {
        }

        public void Dispose()
        {

            // Take yourself off the Finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            //
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


    }
}
