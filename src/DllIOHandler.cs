using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PriraLor
{
        public class DllIOHandler : IDisposable
        {
                public delegate void DllOutputAsciiEventHandler(object sender, StringTypeEventArgs arg);

                public delegate void DllOutputBinEventHandler(object sender, ByteTypeEventArgs arg);

                private Form theForm;

                private DataSrc theData;

                public event DllOutputAsciiEventHandler DllOutputAsciiEvent;

                public event DllOutputBinEventHandler DllOutputBinEvent;

                public unsafe void OutputBinForDll(byte* data, int size)
                {
                    bool flag = true;
                    byte[] array = new byte[size];
                    System.IntPtr source = new System.IntPtr((void*)data);
                    System.Runtime.InteropServices.Marshal.Copy(source, array, 0, size);
                    try
                    {
                        DataSrc dataSrc = theData;
                        if (dataSrc != null)
                        {
                            dataSrc.WriteSerialPortBin(array, size);
                        }
                        theForm.BeginInvoke(((MainForm)theForm).EpoProgBrStepEvent);
                        if (array[4] == 253 && array[5] == 0)
                        {
                            int type = 2;
                            IntTypeEventArgs intTypeEventArgs = new IntTypeEventArgs(type, 0);
                            object[] args = new object[1]
                            {
                                intTypeEventArgs
                            };
                            theForm.Invoke(((MainForm)theForm).SetFileDLProtoEvent, args);
                            Module1.Sleep(1000u);
                            
                            if (ReConnectPortNewBaud() == flag)
                            {
                                Module1.Sleep(200u);
                                theForm.Invoke(((MainForm)theForm).ClearEpoStatusDispEvent);
                                Module1.Sleep(200u);
                                QueryEPOStatus();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("OutputBinForDll Error: \r\n" + GetType().FullName + " " + ex.Message);
                    }
                }

                public bool ReConnectPortNewBaud()
                {
                    bool flag = true;
                    bool result = false;
                    try
                    {
                        DataSrc dataSrc = theData;
                        if (dataSrc != null)
                        {
                            uint num = Convert.ToUInt32(dataSrc.InitBaud);
                            string mTKBaudString = theData.GetMTKBaudString(num);
                            if (mTKBaudString != null)
                            {
                                theData.WriteSerialPortText(mTKBaudString, false);
                            }
                            Module1.Sleep(100u);
                            if (theData.ReConnectPortNewBaud(theData.InitBaud) == flag)
                            {
                                result = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("ReConnectPortNewBaud Error: \r\n" + GetType().FullName + " " + ex.Message);
                    }
                    return result;
                }

                public void QueryEPOStatus()
                {
                    try
                    {
                        if (theData.IsSerialPortOpen())
                        {
                            theForm.Invoke(((MainForm)theForm).QueryEPOStatusEvent);
                            return;
                        }
                        MessageBox.Show("COM port is not open.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("QueryEPOStatus Error: \r\n" + GetType().FullName + " " + ex.Message);
                    }
                }

                public DllIOHandler(Form form, DataSrc src)
                {
                    theForm = form;
                    theData = src;
                }

                protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
                {
                }

                public void Dispose()
                {
                    Dispose(disposing: true);
                    GC.SuppressFinalize(this);
                }
        }
}
