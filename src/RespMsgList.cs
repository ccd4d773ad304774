/*
 * Pairs a flag that can be changed later with a header string that only the constructor sets;
 * disposal releases nothing and only suppresses finalization.
 */
using System;

namespace PriraLor
{
    public class RespMsgList:IDisposable
    {
        
        // 9600 MsgSet message got response
        // Waiting get response and example format like "<LF>OK<CR><LF>
        bool armSet;
        string msgHdr;

        public RespMsgList(bool _set,string _msg)
        {
            armSet = _set;
            msgHdr = _msg;
        }

        public bool ArmSet 
        {
            set { armSet = value; }
            get { return armSet; }
        }

         public string MsgHdr
        {
            get { return msgHdr; }
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
    {
    
        if (!disposing)
        {
            GC.SuppressFinalize(this);
        }
    }

        /// <summary>
        /// Passes true to the virtual overload, which a subclass can override to add cleanup, then
        /// suppresses finalization.
        /// </summary>
        public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

        #endregion
    }
}
