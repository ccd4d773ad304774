/*
 * Each MTKIO instance creates and holds one EpoAcqStruct, a plain record of message id, sequence
 * number and result.
 */
namespace PriraLor
{
    using System.IO.Ports;
    using System.Windows.Forms;

    public class EpoAcqStruct
    {
        public int msgId;
        public int epoSeq;
        public int result;
    }
    public class MTKIO 
    {
        public EpoAcqStruct EpoAcq;

        public MTKIO()
        {
            EpoAcq = new EpoAcqStruct();
        }
    }
}
