/*
 * Moves bytes from a serial port into a DataSrc on a BackgroundWorker, and writes commands back
 * out through the same port. OpenComPort creates the CSio port. StartSerialTimer then starts a
 * worker whose loop calls SerialWork every 50 ms: it reads a block into aSioRxBuff, queues it as
 * raw data while a record file is open, and passes it to ReadNMEA. The worker thread and the
 * caller share m_SioBW, m_commPort and aSioRxBuff. Setting m_SioBW to null ends the loop, and
 * CloseComPort and Dispose do that before they release the port.
 */
namespace PriraLor
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;

    public class SerialIO : IDisposable
    {
        /// <summary>
        /// The running worker, or null when there is none. bw_DoWork rereads this field on every
        /// pass and stops once it is null or has a cancel pending.
        /// </summary>
        private BackgroundWorker m_SioBW;
        private CSio m_commPort;

        private string m_portName;
        private string m_baudRate;
        protected DataSrc theData;
        protected byte[] aSioRxBuff;
        protected DelayWork m_DelayWork = null;

        /// <summary>
        /// One poll, run on the worker thread. It reads only when more than 5 bytes are waiting,
        /// and never more than SIO_BLOCK_BUFF_SIZE at once. If that size were 512 and 700 bytes
        /// were pending, 512 would be read now and the rest on a later pass. Any exception cancels
        /// the worker, disposes it and nulls m_SioBW. bw_DoWork then sees null, sets Cancel and
        /// leaves its loop.
        /// </summary>
        protected void SerialWork(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int bytes;

            try
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    CSio commPort = m_commPort;
                    // The port object comes from the static CSio._serialPort, while the open check
                    // below goes through the m_commPort instance.
                    SerialPort port = CSio._serialPort;
                    if (null != commPort)
                    {
                        if (0 != commPort.IsSerialPortOpen())
                        {
                            if (null != port)
                            {
                                if (null != aSioRxBuff)
                                {
                                    bytes =  port.BytesToRead;
                                    if (bytes > 5)
                                    {
                                        if (bytes >= DataSrc.SIO_BLOCK_BUFF_SIZE)
                                        {
                                            bytes = DataSrc.SIO_BLOCK_BUFF_SIZE;
                                        }
                                        port.Read(aSioRxBuff, 0, bytes);
                                        // Raw bytes are queued only while the raw record file is
                                        // open; NMEA parsing below runs on every block either way.
                                        if (theData.fileIo.IsRawDataRecordFileOpened() == true)
                                        {
                                            theData.QueueRawData(aSioRxBuff, bytes);
                                      
                                        }
                                        theData.ReadNMEA(aSioRxBuff, (uint)bytes);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                worker.CancelAsync();
                Program.Sleep(30);

                if(null != m_SioBW)
                {
                    m_SioBW.Dispose();
                }
                m_SioBW = null;
                MessageBox.Show("SerialWork Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        public SerialIO(DataSrc data)
        {
            theData = data;
            m_DelayWork = new DelayWork();
            // The buffer is 0x10 bytes longer than the largest single read SerialWork makes.
            aSioRxBuff = new byte[DataSrc.SIO_BLOCK_BUFF_SIZE + 0x10];
        }

        /// <summary>
        /// Tears down in the same order as CloseComPort: stop the worker, wait 100 ms through
        /// DelayWork, then dispose the port. The port is disposed without calling Close. Dropping
        /// aSioRxBuff makes any later SerialWork pass skip its read.
        /// </summary>
        private void InstanceDispose()
        {
            if (null != m_SioBW)
            {
                m_SioBW.CancelAsync();
               Program.Sleep(10);

                if (null != m_SioBW)
                {
                    m_SioBW.Dispose();
                }
                m_SioBW = null;
            }

            if (null != m_DelayWork)
            {
                m_DelayWork.DelayInMs(100);
            }

            if (null != m_commPort)
            {
                m_commPort.Dispose();
                m_commPort = null;
            }

            if (null != aSioRxBuff)
            {
                aSioRxBuff = null;
            }
         }

        /// <summary>
        /// Builds a fresh worker and hooks both handlers; bw_RunWorkerCompleted unhooks them again,
        /// so each worker serves one run. Cancellation must stay enabled, because CancelAsync
        /// throws on a worker that does not support it.
        /// </summary>
        public void InitializeBackgroundWorker()
        {

            try
            {
                 m_SioBW = new BackgroundWorker();

                m_SioBW.WorkerReportsProgress = true;
                m_SioBW.WorkerSupportsCancellation = true;
                m_SioBW.DoWork += new DoWorkEventHandler(bw_DoWork);
                m_SioBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            }
            catch (Exception ex)
            {

                MessageBox.Show("InitializeBackgroundWorker Error: \r\n" + this.GetType().FullName + " " + ex.Message);

            }

        }

        /// <summary>
        /// Checks the m_SioBW field rather than its own sender, so nulling the field from another
        /// thread is enough to stop it. An exception that escapes SerialWork is shown, and the loop
        /// keeps running.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker current;
            BackgroundWorker worker = sender as BackgroundWorker;

            while (true)
            {

                current = m_SioBW;
                if ((null == current) ||
                    (current.CancellationPending == true))
                {
                    e.Cancel = true;
                    break;
                }
                try
                {
                    Thread.Sleep(50);
                    if( null != m_SioBW)
                        SerialWork(worker, e);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("ConnectDlg DoWork Error: \r\n" + this.GetType().FullName + " " + ex.Message);
                }

            }
        }

        /// <summary>
        /// Runs once the loop exits. It removes both handlers from the finished worker and shows
        /// e.Error if DoWork threw; a cancelled run only writes the debug line.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            worker.DoWork -= new DoWorkEventHandler(this.bw_DoWork); 

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled == true)
            {

            }

            Debug.WriteLine("SerialIOBW completed");

        }

        /// <summary>
        /// Replaces any existing port: the old CSio is disposed, and DelayWork waits 100 ms before
        /// a new one opens with these settings. The result is true only when OpenPort returns
        /// non-null; an exception is shown and gives false. The worker is not started here.
        /// </summary>
        public bool OpenComPort(string portName, string baudRate, Parity parity, int numBit, StopBits stopBits)
        {
            bool result = false;

            try
            {

                if (null != m_commPort)
                {
                    m_commPort.Dispose();
                    m_commPort = null;

                    if (null != m_DelayWork)
                    {
                        m_DelayWork.DelayInMs(100);
                    }
                }
                m_commPort = new CSio();

                if (null != m_commPort.OpenPort(portName, baudRate, parity, numBit, stopBits))
                {
                    result = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("OpenComPort Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
            return result;
        }


        /// <summary>
        /// Stops the worker before touching the port. It cancels it, waits 30 ms, then disposes it
        /// and nulls it. A further 100 ms wait follows, longer than one 50 ms pass of bw_DoWork,
        /// and only then are Close and Dispose called on the port. Errors are shown, not thrown.
        /// </summary>
        public void CloseComPort()
        {
            try
            {
                if (null != m_SioBW)
                {
                    m_SioBW.CancelAsync();
                    Program.Sleep(30);

                    BackgroundWorker worker = m_SioBW;
                    if (null != worker)
                        worker.Dispose();
                    m_SioBW = null;
                }

                if (null != m_DelayWork)
                {
                    m_DelayWork.DelayInMs(100);
                }

                if (null != m_commPort)
                {
                    m_commPort.Close();

                    if (null != m_commPort)
                        m_commPort.Dispose();
                    m_commPort = null;

                  }
                // in case uses frequently open / close the port.
                GC.Collect();
            }
            catch (Exception ex)
            {
                MessageBox.Show("CloseComPort Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        /// <summary>
        /// Copies m_commPort to a local, so the null check and the call use the same object even if
        /// another thread clears the field in between.
        /// </summary>
        public bool IsSerialPortOpen()
        {
            bool bRet = false;
            CSio commPort = m_commPort;
            if ((null != commPort) &&
                (commPort.IsSerialPortOpen() != 0))
            {
                bRet = true;
            }

            return bRet;

        }

        /// <summary>
        /// Starts polling only when the port is already open, so OpenComPort must come first.
        /// Otherwise it returns false and creates no worker.
        /// </summary>
        public bool StartSerialTimer()
        {
            bool result = false;
            CSio commPort = m_commPort;

            if ((null != commPort) && (commPort.IsSerialPortOpen() != 0))
            {
                InitializeBackgroundWorker();

                m_SioBW.RunWorkerAsync();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// A missing or closed port returns false without calling CSio; otherwise CSio's own result
        /// is returned.
        /// </summary>
        public bool Write(byte[] data, int size)
        {

            CSio commPort = m_commPort;

            if ((null != commPort) && (commPort.IsSerialPortOpen() != 0))
            {
                return m_commPort.Write(data, size);
            }
            return false;
        }

        public bool Write(string str)
        {

            CSio commPort = m_commPort;

            if ((null != commPort) && (commPort.IsSerialPortOpen() != 0))
            {
                return m_commPort.Write(str);
            }
            return false;
        }
        protected virtual void Dispose(bool bDispose)
        {
            if (bDispose)
                InstanceDispose();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
