/*
 * Queues aiding and EPO requests and runs them one after another on a single background thread
 * through the native EPOMod_* functions. A stop request skips the queue and aborts the running
 * update at once. The worker is started when a request arrives and none is running, and it clears
 * m_CmdThread and exits once the queue is empty, both under the queue lock, so a request cannot be
 * stranded between the last dequeue and the exit. Library text output is marshalled to MainForm's
 * UI thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace PriraLor
{
    /// <summary>Runs the EPO aiding/upload requests of the MTK Host Manager through MediaTek's MTKEpoDLL
    /// (Module1.EPOMod_*) on a worker thread, one request after the other. The library's output goes to
    /// DllIOHandler (binary packets) and to MainForm's DllOutputAscii/DllOutputDbg (text).</summary>
    public class FileDLCtrl
    {
        public delegate void FileDLCtrlCmdEvHandler(object sender, SysAidCmdArgs e);

        MainForm theMainForm;
        DllIOHandler m_DllIOHandler;
        Queue<SysAidCmdArgs> m_CmdQueue;
        /// <summary>
        /// Non-null exactly while a worker runs; it is read and written only under the m_CmdQueue
        /// lock.
        /// </summary>
        Thread m_CmdThread;
        // kept here so the GC does not collect what the library calls back
        Module1.EPOModBinOutDel m_BinOutDel;
        Module1.EPOModTextOutDel m_AsciiOutDel;
        Module1.EPOModTextOutDel m_DbgOutDel;

        public FileDLCtrl(DataSrc data, MainForm form)
        {
            theMainForm = form;
            m_DllIOHandler = new DllIOHandler(form, data);
            m_CmdQueue = new Queue<SysAidCmdArgs>();
        }

        public void FileDLCtrlCmdFeature(object sender, SysAidCmdArgs e)
        {
            try
            {
                // Called directly on the caller's thread instead of being queued, since a queued
                // stop would only run after the update it should end.
                if ((SYSTEM_AIDING_CMD_TYPE)e.Cmd == SYSTEM_AIDING_CMD_TYPE.CMD_UPDATE_EPO_STOP)
                {
                    Module1.EPOMod_AbortUpdate();
                    return;
                }
                lock (m_CmdQueue)
                {
                    m_CmdQueue.Enqueue(e);
                    if (m_CmdThread == null)
                    {
                        m_CmdThread = new Thread(CmdThreadProc);
                        m_CmdThread.IsBackground = true;
                        m_CmdThread.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("FileDLCtrlCmdFeature Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }

        void CmdThreadProc()
        {
            SysAidCmdArgs cmd;
            while (true)
            {
                lock (m_CmdQueue)
                {
                    if (m_CmdQueue.Count == 0)
                    {
                        m_CmdThread = null;
                        return;
                    }
                    cmd = m_CmdQueue.Dequeue();
                }
                // Runs outside the lock, so new requests can be queued while a long update is in
                // progress.
                RunAidCmd(cmd);
            }
        }

        unsafe void RunAidCmd(SysAidCmdArgs e)
        {
            IntPtr strParam = IntPtr.Zero;
            try
            {
                // The three callbacks are registered once, on the worker thread, before the first
                // request is run; the fields keep the delegates alive afterwards.
                if (m_BinOutDel == null)
                {
                    m_BinOutDel = new Module1.EPOModBinOutDel(m_DllIOHandler.OutputBinForDll);
                    m_AsciiOutDel = new Module1.EPOModTextOutDel(DllOutputAscii);
                    m_DbgOutDel = new Module1.EPOModTextOutDel(DllOutputDbg);
                    Module1.EPOMod_SetOutputFuncs(m_BinOutDel, m_AsciiOutDel, m_DbgOutDel);
                }
                // The ANSI copy lives in unmanaged memory for the duration of the call and is
                // freed in finally; FreeHGlobal on IntPtr.Zero does nothing, so an exception
                // before this line still reaches a valid cleanup.
                strParam = Marshal.StringToHGlobalAnsi(e.StrParam);
                // Any other Cmd value does nothing; only the position and EPO calls use the
                // string, and only the EPO call also gets Param1.
                switch ((SYSTEM_AIDING_CMD_TYPE)e.Cmd)
                {
                    case SYSTEM_AIDING_CMD_TYPE.CMD_HOST_SEND_TIMEAIDING:
                        Module1.EPOMod_TimeAiding();
                        break;
                    case SYSTEM_AIDING_CMD_TYPE.CMD_HOST_SEND_POSAIDING:
                        Module1.EPOMod_RefPosAiding((sbyte*)strParam);
                        break;
                    case SYSTEM_AIDING_CMD_TYPE.CMD_HOST_SEND_EPO:
                        Module1.EPOMod_HostUpdateEPO((sbyte*)strParam, e.Param1);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The worker shows the message box itself and then goes on with the next queued
                // request.
                MessageBox.Show("RunAidCmd Error: \r\n" + this.GetType().FullName + " " + ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(strParam);
            }
        }

        void DllOutputAscii(string str)
        {
            // Invoke is synchronous, so the library's calling thread waits until MainForm has
            // handled the text, and messages arrive in the order the library sent them.
            theMainForm.Invoke(new MainForm.DllOutputDbgMsgDel(theMainForm.DllOutputAscii), new object[] { new StringTypeEventArgs(str, str.Length) });
        }

        void DllOutputDbg(string str)
        {
            // Same path as DllOutputAscii, but through MainForm's DllOutputDbgEvent delegate.
            theMainForm.Invoke(theMainForm.DllOutputDbgEvent, new object[] { new StringTypeEventArgs(str, str.Length) });
        }
    }
}

internal partial class Module1
{
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public unsafe delegate void EPOModBinOutDel(byte* data, int size);

  /// <summary>
  /// The native text pointer is marshalled as an ANSI string before the managed handler sees it.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public delegate void EPOModTextOutDel([MarshalAs(UnmanagedType.LPStr)] string text);

  [DllImport("MTKEpoDLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "EPOMod_SetOutputFuncs")]
  public static extern void EPOMod_SetOutputFuncs(EPOModBinOutDel binOut, EPOModTextOutDel asciiOut, EPOModTextOutDel dbgOut);
}
