/*
 * Packs three integers, a product type, a message id and message data, into event arguments that
 * cannot change after construction because only getters are exposed.
 */
using System;

namespace PriraLor
{
    public class ImportMsgEventArgs : EventArgs
    {
        private int prodType;
        private int msgId;
        private int msgData;
        public ImportMsgEventArgs(int type, int mId, int mData)
        {
            prodType = type;
            msgId = mId;
            msgData = mData;
        }

        public int ProdType { get { return prodType; } }
        public int MsgId { get { return msgId; } }
        public int MsgData { get { return msgData; } }

    }
}
