/*
 * Opens one serial port at a time and writes raw bytes or text to it. OpenPort first closes any
 * port this instance holds, so reopening with new settings replaces the old port. On success the
 * port is also published in the static _serialPort for code that reads it directly, and Close
 * clears that static only while it still points at this instance's port. Writes return false
 * instead of throwing when no port is open.
 */
namespace PriraLor
{
    using System;
    using System.IO.Ports;

    public class CSio : IDisposable
    {
        // the open port, read directly by SerialIO's worker
        public static SerialPort _serialPort = null;

        /// <summary>
        /// Methods copy this into a local first, so the null check and the call that follows always
        /// use the same object.
        /// </summary>
        private SerialPort m_Port = null;

        public CSio()
        {
        }

        // returns the opened port, or null when it cannot be opened
        public object OpenPort(string portName, string baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            Close();
            try
            {
                // Convert.ToInt32 throws on a non-numeric baud string; the catch below turns that
                // into a null result.
                m_Port = new SerialPort(portName, Convert.ToInt32(baudRate), parity, dataBits, stopBits);
                m_Port.Handshake = Handshake.None;
                m_Port.ReadTimeout = 500;
                m_Port.WriteTimeout = 500;
                m_Port.Open();
                // Published only after Open succeeded, so a port that failed to open is never
                // shared.
                _serialPort = m_Port;
            }
            catch (Exception)
            {
                if (null != m_Port)
                {
                    m_Port.Dispose();
                }
                m_Port = null;
            }
            return m_Port;
        }

        public int IsSerialPortOpen()
        {
            SerialPort port = m_Port;
            return ((null != port) && port.IsOpen) ? 1 : 0;
        }

        public bool Write(byte[] data, int size)
        {
            bool result = false;
            SerialPort port = m_Port;
            if ((null != port) && port.IsOpen)
            {
                port.Write(data, 0, size);
                result = true;
            }
            return result;
        }

        public bool Write(string str)
        {
            bool result = false;
            SerialPort port = m_Port;
            if ((null != port) && port.IsOpen)
            {
                port.Write(str);
                result = true;
            }
            return result;
        }

        public void Close()
        {
            SerialPort port = m_Port;
            if (null != port)
            {
                // Another instance may have published its own port since; that one is left in
                // place.
                if (_serialPort == port)
                {
                    _serialPort = null;
                }
                m_Port = null;
                port.Close();
                port.Dispose();
            }
        }

        protected virtual void Dispose(bool bDispose)
        {
            if (bDispose)
                Close();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
