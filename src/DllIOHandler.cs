/*
 * Forwards binary output handed over as a raw pointer to the serial port through DataSrc, and
 * reports progress to the main form. When a written block has 253 at byte 4 and 0 at byte 5, it
 * switches the form to the ASCII protocol, reconnects the port at the initial baud rate, clears
 * the EPO status display and queries the status again. The form passed in must be a MainForm,
 * because every UI call casts it and raises its events through Invoke or BeginInvoke. Errors in
 * each method are shown in a message box rather than thrown.
 */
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

                /// <summary>
                /// Copies size bytes from unmanaged memory into a managed array first, so the rest
                /// of the method no longer reads the pointer. The progress step is posted with
                /// BeginInvoke and does not wait. The protocol switch and the status clear use
                /// Invoke, which blocks until the UI thread has run them, so the protocol is
                /// already ASCII before the port is reconnected. A block too short to hold bytes 4
                /// and 5 can throw at that check, and the exception ends in the message box.
                /// </summary>
                public unsafe void OutputBinForDll(byte* data, int size)
                {
                    byte[] array = new byte[size];
                    Marshal.Copy(new IntPtr(data), array, 0, size);
                    try
                    {
                        if (theData != null)
                        {
                            theData.WriteSerialPortBin(array, size);
                        }
                        theForm.BeginInvoke(((MainForm)theForm).EpoProgBrStepEvent);
                        if (array[4] == 253 && array[5] == 0)
                        {
                            theForm.Invoke(((MainForm)theForm).SetFileDLProtoEvent, new object[1] { new IntTypeEventArgs((int)COMPORT_PROTOCOL.PROTOCOL_ASCII, 0) });
                            Module1.Sleep(1000u);
                            
                            if (ReConnectPortNewBaud())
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

                /// <summary>
                /// Sends the text command that GetMTKBaudString returns for InitBaud, if there is
                /// one, then waits 100 ms and reopens the port at InitBaud. Returns true only when
                /// that reopen succeeds; it returns false when there is no DataSrc or on an
                /// exception.
                /// </summary>
                public bool ReConnectPortNewBaud()
                {
                    bool result = false;
                    try
                    {
                        if (theData != null)
                        {
                            string baudCmd = theData.GetMTKBaudString(Convert.ToUInt32(theData.InitBaud));
                            if (baudCmd != null)
                            {
                                theData.WriteSerialPortText(baudCmd, false);
                            }
                            Module1.Sleep(100u);
                            if (theData.ReConnectPortNewBaud(theData.InitBaud))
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

                protected virtual void Dispose(bool disposing)
                {
                }

                public void Dispose()
                {
                    Dispose(disposing: true);
                    GC.SuppressFinalize(this);
                }
        }
}
