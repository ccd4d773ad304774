/*
 * Plain holder for one serial port's settings: pName and baud as strings, then parity, numBits and
 * stop bits.
 */
#region - Namespace -
using System;
using System.IO.Ports;
#endregion - Namespace -

namespace PriraLor
{
    #region - Serial Port Config -
    public class CurrPortCfg
    {
        public String pName;
        public String baud;
        public Parity parity;
        public int numBits;
        public StopBits stopBits;
    }
    #endregion - Serial Port Config -
}
