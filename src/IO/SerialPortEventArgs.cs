/*
 * Carries one serial-port configuration to an event handler. The constructor sets every value
 * once, and get-only properties read it back, so handlers get a fixed snapshot of the settings.
 */
using System;
using System.IO.Ports;

namespace PriraLor
{
    public class SerialPortEventArgs : EventArgs
    {
      String portName;
      /// <summary>
      /// The baud rate is kept as the text passed in, with no parsing or range check, so a consumer
      /// must convert it before using it as a number.
      /// </summary>
      String baudRate;
      String moduleType;
      Parity parity;
      int    dataBits;
      StopBits stopBits;

      public SerialPortEventArgs(String portname, String baudrate, String modT, Parity par, int databits, StopBits stopbits)
      {
          portName    =  portname;
          baudRate    =  baudrate;
          moduleType  =  modT;
          parity      =  par;
          dataBits    =  databits;
          stopBits    =  stopbits;
      }

      public System.String PortName
      {
          get { return portName; }
      }

      public System.String BaudRate
      {
          get { return baudRate; }
      }

      public String ModuleType
      {
         get { return moduleType; }
      }

      public Parity Par
      {
         get { return parity; }
      }

      public int DataBits
      {
         get { return dataBits; }
      }

      public StopBits StpBits
      {
         get { return stopBits; }
      }
    }
}
