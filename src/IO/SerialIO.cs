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
        private BackgroundWorker m_SioBW;
        private CSio m_commPort;

        private string m_portName;
        private string m_baudRate;
        protected DataSrc theData;
        protected byte[] aSioRxBuff;
        protected DelayWork m_DelayWork = null;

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
                    CSio local1 = m_commPort;
                    SerialPort local2 = CSio._serialPort;
                    if (null != local1)
                    {
                        if (0 != local1.IsSerialPortOpen())
                        {
                            if (null != local2)
                            {
                                if (null != aSioRxBuff)
                                {
                                    bytes =  local2.BytesToRead;
                                    if (bytes > 5)
                                    {
                                        if (bytes >= DataSrc.SIO_BLOCK_BUFF_SIZE)
                                        {
                                            bytes = DataSrc.SIO_BLOCK_BUFF_SIZE;
                                        }
                                        local2.Read(aSioRxBuff, 0, bytes);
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
            aSioRxBuff = new byte[DataSrc.SIO_BLOCK_BUFF_SIZE + 0x10];
        }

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
                ((IDisposable)m_commPort).Dispose();
                m_commPort = null;
            }

            if (null != aSioRxBuff)
            {
                aSioRxBuff = null;
            }
         }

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

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {

            bool bool1 = true;
            BackgroundWorker local1;
            BackgroundWorker local2 = sender as BackgroundWorker;

            while (true)
            {

                local1 = m_SioBW;
                if ((null == local1) ||
                    (local1.CancellationPending == bool1))
                {
                    e.Cancel = true;
                    break;
                }
                try
                {
                    Thread.Sleep(50);
                    if( null != m_SioBW)
                        SerialWork(local2, e);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("ConnectDlg DoWork Error: \r\n" + this.GetType().FullName + " " + ex.Message);
                }

            }
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker local1 = sender as BackgroundWorker;
            local1.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            local1.DoWork -= new DoWorkEventHandler(this.bw_DoWork); 

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled == true)
            {

            }

            Debug.WriteLine("SerialIOBW completed");

        }

        public bool OpenComPort(string portName, string baudRate, Parity parity, int numBit, StopBits stopBits)
        {
            bool bool1 = false;

            try
            {

                if (null != m_commPort)
                {
                    CSio local1 = m_commPort;

                    ((IDisposable)local1).Dispose();
                    m_commPort = null;

                    if (null != m_DelayWork)
                    {
                        m_DelayWork.DelayInMs(100);
                    }
                }
                CSio local2 = new CSio();
                m_commPort = local2;

                if (null != local2.OpenPort(portName, baudRate, parity, numBit, stopBits))
                {
                    bool1 = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("OpenComPort Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
            return bool1;
        }


        public void CloseComPort()
        {
            try
            {
                CSio local2;
                BackgroundWorker local1;

                if (null != m_SioBW)
                {
                    m_SioBW.CancelAsync();
                    Program.Sleep(30);

                    local1 = m_SioBW;
                    if (null != local1)
                        local1.Dispose();
                    m_SioBW = null;
                }

                if (null != m_DelayWork)
                {
                    m_DelayWork.DelayInMs(100);
                }

                if (null != m_commPort)
                {
                    m_commPort.Close();

                    local2 = m_commPort;
                    if (null != local2)
                        ((IDisposable)local2).Dispose();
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

        public bool IsSerialPortOpen()
        {
            bool bRet = false;
            CSio local1;
            local1 = m_commPort;
            if ((null != local1) &&
                (local1.IsSerialPortOpen() != 0))
            {
                bRet = true;
            }

            return bRet;

        }

        public bool StartSerialTimer()
        {
            bool bool1 = false;
            CSio local2 = m_commPort;

            if ((null != local2) && (local2.IsSerialPortOpen() != 0))
            {
                InitializeBackgroundWorker();

                m_SioBW.RunWorkerAsync();
                bool1 = true;
            }

            return bool1;
        }

        public bool Write(byte[] data, int size)
        {

            CSio local2 = m_commPort;

            if ((null != local2) && (local2.IsSerialPortOpen() != 0))
            {
                return m_commPort.Write(data, size);
            }
            return false;
        }

        public bool Write(string str)
        {

            CSio local2 = m_commPort;

            if ((null != local2) && (local2.IsSerialPortOpen() != 0))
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
