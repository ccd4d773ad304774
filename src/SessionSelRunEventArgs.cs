using System;

namespace PriraLor
{
    /// <summary>
    /// Carries the choices made for a session to run through an event: id, description, port, baud
    /// rate, module type and a selection option. Every value is set once in the constructor and
    /// exposed through read-only properties, so handlers see exactly what the sender passed.
    /// </summary>
    public class SessionSelRunEventArgs : EventArgs
    {
        private int sessionID;
        private string sessionDesc;
        private string portName;
        /// <summary>
        /// The baud rate is held as text, so no parsing or range check happens here.
        /// </summary>
        private string baudRate;
        private string moduleType;
        private int selOption;  
   
        public SessionSelRunEventArgs(
            int _sessID, string _sessDesc, string _port, string _baud, string _module, int _selOpt)
            : base()
        {
            // All six values are stored unchanged; null strings stay null.
            sessionID = _sessID;
            sessionDesc = _sessDesc;
            portName = _port;
            baudRate = _baud;
            moduleType = _module;
            selOption = _selOpt;
        }

        public int SessionID
        {
            get { return sessionID; }
        }
        public string SessionDesc
        {
            get { return sessionDesc; }
        }
        public string PortName
        {
            get { return portName; }
        }
        public string BaudRate
        {
            get { return baudRate; }
        }
        public string ModuleType
        {
            get { return moduleType; }
        }
        /// <summary>
        /// Returns the option as the integer the sender gave; nothing here limits its range.
        /// </summary>
        public int SelOption
        {
            get { return selOption; }
        }
    }
}
