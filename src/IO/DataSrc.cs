/*
 * Connects the main form to the receiver link. It opens and reopens the serial port through
 * SerialIO, feeds received text and bytes into the shared CNMEAParserWin32 instance, and hands
 * parser results back to MainForm by running the form's event delegates on the UI thread with
 * Invoke or BeginInvoke. Text passed to LogCmdToFiles or the Queue methods is buffered for two
 * optional log files. Each log is drained by its own background writer thread under its own lock,
 * and these threads also poll the receiver for version text that they stamp into the log as a
 * setup block. Baud-change commands are parsed so the PC side can reopen the port at the matching
 * rate, and InitDataSrc must create the parsers before the port, replay and engineering methods
 * that use them are called.
 */
#define DEBUG
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Data;
using System.Xml;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
namespace PriraLor
{
	public partial class DataSrc : IDisposable
	{
		public delegate void ConnectToGPSOKEventHandler(object sender, SerialPortEventArgs e);
		public delegate void ReplayFileCloseEvHandler(object sender, IntTypeEventArgs e);
		public delegate void SelProductEvHandler(object sender);
		 
		static DataSrc()
		{
		}
/// <summary>
/// Raised by OpenCommPort only after the port has opened and its serial timer has started; the args
/// repeat the settings that were used.
/// </summary>
public event ConnectToGPSOKEventHandler ConnectToGPSOKEvent;
/// <summary>
/// Does nothing when no handler is attached; handlers run on the calling thread, not the UI thread.
/// </summary>
protected void raise_ConnectToGPSOKEvent(object value0, SerialPortEventArgs value1)
{
	if (ConnectToGPSOKEvent != null)
	{
		ConnectToGPSOKEvent(value0, value1);
	}
}
		/// <summary>
		/// Raised by SelProduct, which passes this DataSrc as the sender.
		/// </summary>
		public event SelProductEvHandler SelProductEvent;
protected void raise_SelProductEvent(object value0)
{
	if (SelProductEvent != null)
	{
		SelProductEvent(value0);
	}
}
		/// <summary>
		/// Raised by ReplayFileComplete, which puts its error value in the first integer field of
		/// the args.
		/// </summary>
		public event ReplayFileCloseEvHandler ReplayFileCloseEvent;
protected void raise_ReplayFileCloseEvent(object value0, IntTypeEventArgs value1)
{
	if (ReplayFileCloseEvent != null)
	{
		ReplayFileCloseEvent(value0, value1);
	}
}

		 
		/// <summary>
		/// These three parser fields are static, so they are shared by every DataSrc. InitDataSrc
		/// replaces all three, and ReleaseResources disposes and clears only the first.
		/// </summary>
		public static CNMEAParserWin32 m_NMEAParser32;
		public static NMEASTM m_NMEAStm;
		public static NMEATELIT m_NMEAJalvemex;

		/// <summary>
		/// Set only by InitDataSrc; nothing else in this class reads it.
		/// </summary>
		public bool m_EngRun;
		public Fio fileIo;

		/// <summary>
		/// Created on the first OpenConnectDlg call and reused after that; SetProductInConn does
		/// nothing while it is null.
		/// </summary>
		private ConnectDlg connectToGPSWnd;

		public SerialIO serialIO;
		private NavStateTestControl navStateTestCtrl;
		/// <summary>
		/// Set together with NavTrkUpdateSet by TurnOnNavTrkMonitor and TurnOffNavTrkMonitor. The
		/// constructor calls the latter, so monitoring starts off.
		/// </summary>
		private bool NavTrackMonitorOn;
		private NAV_TRK_UPDATE_TYPE NavTrkUpdateSet;
		private ProductCtrl prodCtrl;
		private TEngDataCtrl engDataCtrl;

		/// <summary>
		/// Tracks which logs still need the version setup block. SetPollState is called when a log
		/// opens, the writer threads read FileInfoState, and the Close methods clear it.
		/// </summary>
		private SetupInfo m_LogfileSetupInfo;
		public Form theForm;
		/// <summary>
		/// ImportPropSpecMessage refreshes three of its fields from the parser's copy before it
		/// notifies the form.
		/// </summary>
		public EpoAcqStruct EpoAcq;
		/// <summary>
		/// Holds the settings of the last successful OpenCommPort. ReConnectPortNewBaud reopens
		/// with every field except baud, and it changes baud only after a successful reopen.
		/// </summary>
		public CurrPortCfg currPortCfg;
		/// <summary>
		/// Stays null until SetDataSrcInitBaud is called; InitBaud then falls back to the current
		/// port baud.
		/// </summary>
		private string m_InitBaud;
		private bool m_LogTimestamp;
		/// <summary>
		/// Set by SimSetup and written into the "Cycle Params" header that LogTestModeData writes
		/// for sequence 1.
		/// </summary>
		private string m_SimSetup;
		/// <summary>
		/// Chosen from the module name by SetChipsetVendor or LoadModuleType, and passed to
		/// GetSDKVerPollCommand when the writer threads poll for version text.
		/// </summary>
		private MODULE_SEL_TYPE m_ModuleSelType;
		private double m_AltEllip;
		private NMEA_VER_STD m_NmeaVer;
		private System.Windows.Forms.SaveFileDialog saveRawDataFileDialog;
		private System.Windows.Forms.SaveFileDialog saveMsgFileDialog;
		private System.Windows.Forms.OpenFileDialog replayFileDialog;
		private System.Windows.Forms.SaveFileDialog navTestFileDialog;
		private System.Windows.Forms.SaveFileDialog testModeFileDialog;
		private System.Windows.Forms.OpenFileDialog MTKEpoFileDialog;
		private System.Windows.Forms.OpenFileDialog SimGENScnFileDialog;
		private System.Windows.Forms.OpenFileDialog fileConvSrcFileDialog;
		private System.Windows.Forms.SaveFileDialog fileConvOutFileDialog;
		private System.Windows.Forms.OpenFileDialog engBaseFileDialog;

		/// <summary>
		/// Background writer threads: OpenLogRawDataRecord and OpenLogMsgFileRecord start them, and
		/// the Kill methods and ReleaseResources stop them.
		/// </summary>
		private Thread m_RawDataWThrd;
		private Thread m_MsgFileWThrd;
		/// <summary>
		/// The message queue holds strings and the raw queue holds byte arrays of at most 1024
		/// bytes. Producers enqueue while holding the matching lock below, and the writer threads
		/// dequeue while holding it.
		/// </summary>
		private Queue MsgDataQueue;
		private Queue RawDataQueue;
		private object MsgDataQLock;
		private object RawDataQLock;
		/// <summary>
		/// Only reported in the setup block as "Logger mode: ON/OFF".
		/// </summary>
		private bool m_LoggerMode;

		/// <summary>
		/// Set from the constructor argument and written into the setup block after "PriraLor: ".
		/// </summary>
		private string m_AppNameVer;


		/// <summary>
		/// Invoke blocks the calling thread until the UI thread has run the handler. Any exception
		/// from the call is discarded, so a failed UI update does not reach parser threads.
		/// </summary>
		public void UpdateAllWindows(int param)
		{
			try
			{
				theForm.Invoke(((MainForm)theForm).UpdateAllWindowsEvent, new object[1] { new IntTypeEventArgs(param, 0) });
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Same blocking Invoke pattern as UpdateAllWindows, with the text and its length carried
		/// in StringTypeEventArgs.
		/// </summary>
		public void WriteRcTBoxRx(string message, int len)
		{
			try
			{
				theForm.Invoke(((MainForm)theForm).WriteRcTBoxRxEvent, new object[1] { new StringTypeEventArgs(message, len) });
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// BeginInvoke queues the handler and returns at once. There is no try/catch here, so an
		/// exception from BeginInvoke reaches the caller.
		/// </summary>
		public void WriteRcTBoxCustom(string message, int len)
		{
			theForm.BeginInvoke(((MainForm)theForm).WriteRcTBoxCustomEvent, new object[1] { new StringTypeEventArgs(message, len) });
		}
	

		/// <summary>
		/// Uses a blocking Invoke without a try/catch, so exceptions from the handler marshalling
		/// reach the caller.
		/// </summary>
		public void SetAutoModuleDet(string str)
		{
			theForm.Invoke(((MainForm)theForm).SetAutoModuleDetEvent, new object[1] { new DialogBoxEventArgs(str, 0) });
		}

		/// <summary>
		/// Called after a command has been sent to the receiver, so the PC side can follow a baud
		/// change. It returns at once when the form has automatic baud change disabled, and any
		/// exception, including a Substring failure on a short $PSTMSETPAR command, ends in an
		/// error message box.
		/// </summary>
		public void AutoSwitchPortBaudrate(string strCmd)
		{
			try
			{
					if(((MainForm)theForm).AutoChangeBaudDis == true)
					{
						return;
					}

					string baudStr = strCmd;
					string strSys;
					string recvStr;
					string strLoad;
					string recvStr1;
					if(strCmd.Contains("$PSTMSETPAR"))
					{
							int index = strCmd.IndexOf(',', 0);
							if(index > -1)
							{
    							// Substring starts two characters after the first comma. For
    							// "$PSTMSETPAR,1102,A" it reads "102", and only that case sends
    							// the follow-up commands.
    							if(strCmd.Substring(index + 2, 3).Equals("102")) //set the para 102 -- baud rate
								{
									// Each follow-up command is written to the port, echoed to the
									// NMEA monitor, and then passed to LogCmdToFiles, with a 100
									// ms pause before each write.
									Module1.Sleep(100);
									strSys = "$PSTMSAVEPAR*58\n"; //system should be reset
									WriteSerialPortText(strSys);
									recvStr = ((MainForm)theForm).PostStrToNMEAMonit(strSys);
									LogCmdToFiles(recvStr);
									Module1.Sleep(100);
									strLoad = "$PSTMSRR*49\n";
									WriteSerialPortText(strLoad);
									recvStr1 = ((MainForm)theForm).PostStrToNMEAMonit(strLoad);
									LogCmdToFiles(recvStr1);
								}
							}
					}
					
					// After the pause, ChangePCPortBaudrate reopens the port when the command
					// carries a recognized rate. A null result means no reconnect was attempted,
					// so the display is left alone.
					Module1.Sleep(200);
					baudStr = ChangePCPortBaudrate(strCmd);
					if(baudStr != null)
					{
						SetBaudrateDisp(baudStr);
					}
			}
			catch(Exception ex)
			{
				   System.Windows.Forms.MessageBox.Show("AutoSwitchPortBaudrate Error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}		

		/// <summary>
		/// The TTFF time goes in the first integer field and the fix type in the second. In the
		/// default unchecked context, values above int.MaxValue turn negative when cast.
		/// </summary>
		public void SetPosFixTTFF(int fixType, uint ttffTime)
		{
			theForm.Invoke(((MainForm)theForm).PosFixTTFFEvent, new object[1] { new IntTypeEventArgs((int)ttffTime, fixType) });
		}

		public void StopTTFFProc()
		{
			m_NMEAParser32.StopTTFFProc();
		}
		
		/// <summary>
		/// Does nothing until StartNavTestSvc has created the controller. An empty string reports
		/// that no message arrived, and it still goes to the controller so the state can advance.
		/// </summary>
		public void NavStateProcessing(string str)
		{
			if(navStateTestCtrl != null)
			{
					if(str == "") //inform no msg received for state test
					{
							navStateTestCtrl.UpdateAndCheckState(str);
							return;
					}

					// Only sentences containing "GGA" drive the state check; all other non-empty
					// sentences are ignored.
					if(str.Contains("GGA"))
					{
							NavStateType navState;
							navState = navStateTestCtrl.UpdateAndCheckState(str);

							//check for event processing
							if((navStateTestCtrl.Ready == true)&& (navState != NavStateType.STATUS_NOCHANGE))
							{
								 // The change is posted and logged only when the controller
								 // reports Ready and the state is not STATUS_NOCHANGE.
								 PostAndLogNavStateTestData((int)navState);
								if(navState == NavStateType.STATUS_NAV_RESUME)
								{
									// These Debug.WriteLine calls are compiled in whatever the
									// build configuration, because DEBUG is defined at the top of
									// this file.
									Debug.WriteLine("Log: Nav RESUMED!");
								}
								else if(navState == NavStateType.STATUS_NAV_OFF)
								{
									Debug.WriteLine("Log: Nav STOPPED!");
								}
								else if(navState == NavStateType.STATUS_MSG_RESUME)
								{
									Debug.WriteLine("Log: NMEA Message RESUMED!");
								}

							}
						
					}
			}
		}


		/// <summary>
		/// Uses navStateTestCtrl without a null check, so StartNavTestSvc must run before
		/// TurnOnNavTrkMonitor. Only "GSV" sentences are examined.
		/// </summary>
		unsafe public void TrkInfoMonitor(string str, int satTrkCount, int cnoMin, int cnoMax)
		{
			if(NavTrackMonitorOn == true)
			{
				if(str.Contains("GSV"))
				{
					// The parser takes a raw signed-byte pointer, so the string is copied into an
					// unmanaged ANSI buffer that is freed right after the call.
					IntPtr ptr = Marshal.StringToHGlobalAnsi(str);
    				sbyte* stringPointerSbyte = (sbyte*)ptr.ToPointer();

					SAT_SRC_TYPE satSrc;
					satSrc = m_NMEAParser32.GetSatSrcType(0, stringPointerSbyte);
					Marshal.FreeHGlobal(ptr);
					
						// The form is notified only when a satellite source was identified and the
						// controller returns something other than NO_POST for the configured
						// update mode.
						if((satSrc != SAT_SRC_TYPE.SRC_NONE) && (navStateTestCtrl.CheckTrkState(satSrc, satTrkCount, (int)NavTrkUpdateSet) != NavStateTestControl.NO_POST))
						{
							theForm.Invoke(((MainForm)theForm).PostTrkInfoEvent, new object[1] { new SatTrkInfoEventArgs((int)satSrc, satTrkCount, cnoMin, cnoMax) });
						}
						
				}
			}
		}
			
		/// <summary>
		/// Same precondition as TrkInfoMonitor: the controller must exist once monitoring is on.
		/// Here the trigger is a "GGA" sentence, and the controller's result code is forwarded to
		/// the form unless it is NO_POST.
		/// </summary>
		public void NavInfoMonitor(string str)
		{
			if(NavTrackMonitorOn == true)
			{
					if(str.Contains("GGA"))
					{
							int navTType;
							navTType = navStateTestCtrl.CheckNavState(str, (int)NavTrkUpdateSet);
							if(navTType != NavStateTestControl.NO_POST)
							{
								theForm.Invoke(((MainForm)theForm).PostNavInfoEvent, new object[1] { new IntTypeEventArgs(navTType, 0) });
							}
					}
			}
		}

		/// <summary>
		/// Reports that messages stopped by posting STATUS_MSG_OFF through the same path as other
		/// state changes.
		/// </summary>
		public void MsgContTimeout()
		{
			Debug.WriteLine("Log: NMEA Message STOPPED");
			PostAndLogNavStateTestData((int)NavStateType.STATUS_MSG_OFF);
		}

		/// <summary>
		/// Returns without writing anything when no test-mode file is open.
		/// </summary>
		public void LogTestModeData(string str, int seqNum, int testMode)
		{
			string strLine;
			strLine = null;

			if(fileIo.IsTestModeRecordFileOpened() == false)
			{				
				return;
			}
			
			// Sequence 1 first writes a header with the simulator setup and the column names for
			// the mode. A mode not listed in the switch leaves strLine null, and that null is
			// passed to the writer.
			if(seqNum == 1)
			{
					switch(testMode)
					{
						case (int)TEST_MODE_TYPE.DEFAULT:
						case (int)TEST_MODE_TYPE.COLD_START_ACQ_SENSITIVITY:
						case (int)TEST_MODE_TYPE.COLD_START_TTFF_SENSITIVITY:
						case (int)TEST_MODE_TYPE.WARM_START_TTFF_SENSITIVITY:
						case (int)TEST_MODE_TYPE.HOT_START_TTFF_SENSITIVITY:
    							strLine = "Cycle Params: " + m_SimSetup + "\r\n" + 
								       "Seq#, PC Time, Type, Data Tag, TTFF Second, GPS dBm, GLONASS dBm, BEIDOU dBm\n";
							break;
						case (int)TEST_MODE_TYPE.NAV_SENSITIVITY:
								strLine = "Cycle Params: " + m_SimSetup + "\r\n" + 
								       "Seq#, PC Time, Type, Data Tag1, TTFFSec, Data Tag2, NavSec\n"; 
							break;
						case (int)TEST_MODE_TYPE.TRK_SENSITIVITY:
								strLine = "Cycle Params: " + m_SimSetup + "\r\n" + 
								       "Seq#, PC Time, Type, Data Tag1, TTFFSec, Data Tag2, TrkSec\n"; 
							break;
						case (int)TEST_MODE_TYPE.RE_ACQ_TTFF_AT_SIGNAL_LEVEL:
								strLine = "Cycle Params: " + m_SimSetup + "\r\n" + 
								       "Seq#, PC Time, Type, Data Tag, Re-acq Sec\n"; 
							break;
						case (int)TEST_MODE_TYPE.NAV_TRK_SENSITIVITY:
								strLine = "Cycle Params: " + m_SimSetup + "\r\n" + 
								       "Seq#, PC Time, Type, Data Tag, Nav Sec, Trk Sec, GPSSatCount, GPSCnoMin, GPSCnoMax, GLOSatCount, GLOCnoMin, GLOCnoMax, BDSSatCount, BDSCnoMin, BDSCnoMax\n"; 
							break;
					}

					fileIo.WriteTestModeRecordLog(strLine);
			}
					
			string pcTime = PriraLorFuncs.GetSystemTimeStr();
			const string comma = ",";
			// Each record is the sequence number, the PC time and the caller's text, joined by
			// commas. For example, seqNum 3 with "COLD,12.5" gives "3,<time>,COLD,12.5", with no
			// line break added here.
			strLine = seqNum.ToString() + comma +
				      pcTime  + comma +
				      str;
			fileIo.WriteTestModeRecordLog(strLine);
		}		
			
		/// <summary>
		/// Queues the request with BeginInvoke and returns 0 without waiting for the form's result.
		/// </summary>
		public int ConfigureSigMute(string str)
		{
			theForm.BeginInvoke(((MainForm)theForm).ConfigureSigMuteEvent, new object[1] { new DialogBoxEventArgs(str, 0) });

			return 0;
		}
		
		
		public void TurnOnNavTrkMonitor(NAV_TRK_UPDATE_TYPE mode)
		{
			NavTrackMonitorOn = true;
			NavTrkUpdateSet = mode;
		}

		public void TurnOffNavTrkMonitor()
		{
			NavTrackMonitorOn = false;
			NavTrkUpdateSet = NAV_TRK_UPDATE_TYPE.UPDATE_NONE;
		}

		/// <summary>
		/// Calls the form directly, so the form's method runs on the caller's thread, not through
		/// Invoke.
		/// </summary>
		public void PassThruProcessing(string str)
		{
			((MainForm)theForm).PassThruProcessing(str);
		}

		/// <summary>
		/// The event carries only the fixed value 1; strBaud does not reach the handler.
		/// </summary>
		public void SetBaudrateDisp(string strBaud)
		{
			theForm.Invoke(((MainForm)theForm).SetAutoDetBaudEvent, new object[1] { new IntTypeEventArgs(1, 0) });
		}
		
		/// <summary>
		/// Direct call on the caller's thread, like PassThruProcessing.
		/// </summary>
		public void ParsePropNMEAMessage(string msg)
		{
			((MainForm)theForm).ParsePropNMEAMessage(msg);
		}
		
		public void SetNewGGA(int value)
		{
				m_NMEAParser32.SetNewGGA(value);
		}
		
		/// <summary>
		/// The three fields are copied from the parser's MTK IO state before the blocking Invoke,
		/// so they are already updated when the handler runs.
		/// </summary>
		public void ImportPropSpecMessage(int prodType, int msgId)
		{
			if(EpoAcq != null)
			{
				EpoAcq.msgId = m_NMEAParser32.m_MTKIO.EpoAcq.msgId;
				EpoAcq.epoSeq = m_NMEAParser32.m_MTKIO.EpoAcq.epoSeq;
				EpoAcq.result = m_NMEAParser32.m_MTKIO.EpoAcq.result;
			}

			theForm.Invoke(((MainForm)theForm).ImportPropSpecMessageEvent, new object[1] { new IntTypeEventArgs(prodType, msgId) });
		}

		public void RegisterUpdateSrc(FRONT_UPDATE_SRC src)
		{
			m_NMEAParser32.RegisterUpdateSrc(src);
		}

		public void DeRegisterUpdateSrc(FRONT_UPDATE_SRC src)
		{
			m_NMEAParser32.DeRegisterUpdateSrc(src);
		}

		/// <summary>
		/// Same pattern as UpdateAllWindows, through the form's prop-NMEA update event; exceptions
		/// are discarded.
		/// </summary>
		public void UpdateAllWindowsByPropNMEA(int param)
		{
			try
			{
					theForm.Invoke(((MainForm)theForm).UpdateAllWindowsByPropNmeaEvent, new object[1] { new IntTypeEventArgs(param, 0) });
			}
			catch (System.Exception)
			{
			}
		}

		public void ProcessValidData(string sMessage, bool updateSet)
		{
			m_NMEAParser32.ProcessValidData(sMessage, updateSet);
		}

		public void SetDataSrcInitBaud(string baud)
		{
			m_InitBaud = baud;
		}

		public void UpdateAltEllip(double altEllp)
		{
			m_AltEllip = altEllp;
		}	

		/// <summary>
		/// The bool is passed as 1 for true and 0 for false in the first integer field.
		/// </summary>
		public void EngFilesClose(bool result)
		{
			theForm.Invoke(((MainForm)theForm).CloseEngFilesEvent, new object[1] { new IntTypeEventArgs((result == true) ? 1:0, 0) });
		}

		/// <summary>
		/// Stores the version, forwards it to the parser, and then calls the form directly on the
		/// current thread.
		/// </summary>
		public void SetNMEAVersion(NMEA_VER_STD ver)
		{
				m_NmeaVer = ver;
				m_NMEAParser32.SetNMEAVersion(m_NmeaVer);
				((MainForm)theForm).SetNMEAVersion(ver);
		}	

		/// <summary>
		/// LogCmdToFiles reads this each time it queues a line, and OpenLogMsgFileRecord copies it
		/// into the parser when the message log opens.
		/// </summary>
		public bool LogTimestamp
		{
			get
			{
					return m_LogTimestamp;
			}
			
			set
			{
					m_LogTimestamp = value;
			}
		}

		/// <summary>
		/// Reflects the last successful OpenCommPort or ReConnectPortNewBaud.
		/// </summary>
		public string CurrBaud
		{
			get
			{
				return currPortCfg.baud;	
			}
		}

		public string CurrPort
		{
			get
			{
					return currPortCfg.pName;	
			}
		}

		 /// <summary>
		 /// Returns the value from SetDataSrcInitBaud when one was given, and otherwise the current
		 /// port baud.
		 /// </summary>
		 public string InitBaud
		 {
				 get
				{
						string initBaud;
						if(m_InitBaud != null)
						{
								initBaud = m_InitBaud;
						}
						else
						{
								initBaud = currPortCfg.baud; 	
						}
						return initBaud;
				}
		}

		public double AltEllip
		{
			get
			{
				return m_AltEllip;
			}
			
			set
			{
				m_AltEllip = value;
			}
		}

		public bool LoggerMode
		{
			get
			{
					return m_LoggerMode;
			}
			
			set
			{
					m_LoggerMode = value;
			}		
		}

		public string AppNameString
		{
			get
			{
				return m_AppNameVer;	
			}
		}

		/// <summary>
		/// The queues and locks are created before anything that could enqueue. prodCtrl must exist
		/// before LoadModuleType uses it, and m_LogfileSetupInfo is created last. The parsers are
		/// not created here; InitDataSrc does that.
		/// </summary>
		public DataSrc(System.Windows.Forms.Form form, string str)
		{
			theForm = form;
			this.MsgDataQueue = new Queue();
			this.RawDataQueue = new Queue();
			this.MsgDataQLock = new object();
			this.RawDataQLock = new object();
			m_NmeaVer = NMEA_VER_STD.VER_NONE;
			m_AppNameVer = str;
			serialIO = new SerialIO(this);
			fileIo = new Fio(this);
			TurnOffNavTrkMonitor();
			EpoAcq = new EpoAcqStruct();
			LogTimestamp = false;
			prodCtrl = new ProductCtrl();
			engDataCtrl = new TEngDataCtrl(this);
			currPortCfg = new CurrPortCfg();
			m_SimSetup = "";
			m_ModuleSelType = MODULE_SEL_TYPE.TYPE_NONE;
			m_AltEllip = 0;
			LoadModuleType();
			m_LogfileSetupInfo = new SetupInfo(this);
		}

		/// <summary>
		/// Each member is disposed or stopped and then set to null, so a second call skips it. The
		/// writer threads are stopped before fileIo is closed because both threads write through
		/// fileIo.
		/// </summary>
		private void ReleaseResources()
		{
					if(m_NMEAParser32 != null)
					{
						m_NMEAParser32.Dispose();
						m_NMEAParser32 = null;
					}

					if(serialIO != null)
					{
						serialIO.Dispose();
						serialIO = null;
					}

					// Any exception from aborting or joining a writer thread is swallowed, and the
					// field is cleared either way.
					if (m_MsgFileWThrd != null)
					{
							try  
							{
									if (m_MsgFileWThrd.IsAlive)
										{
											m_MsgFileWThrd.Abort();
											m_MsgFileWThrd.Join();
									}
							}
							catch (Exception)
									{
									}

							m_MsgFileWThrd = null;
					}

					if (m_RawDataWThrd != null)
					{
							try  
							{
									if (m_RawDataWThrd.IsAlive)
										{
											m_RawDataWThrd.Abort();
											m_RawDataWThrd.Join();
									}
							}
							catch (Exception)
									{
									}

							m_RawDataWThrd = null;
					}
					

					if(fileIo != null)
					{
						fileIo.Close();
						fileIo.Dispose();
						fileIo = null;
					}

					if(MsgDataQueue != null)
					{
							MsgDataQueue = null;
					}

					if(RawDataQueue != null)
					{
							RawDataQueue = null;
					}

					if(connectToGPSWnd != null)
					{
							connectToGPSWnd.Close();
							connectToGPSWnd.Dispose();
							connectToGPSWnd = null;
					}

					if(saveRawDataFileDialog != null)
					{
						saveRawDataFileDialog.Dispose();
						saveRawDataFileDialog = null;
					}

					if(saveMsgFileDialog != null)
					{
						saveMsgFileDialog.Dispose();
						saveMsgFileDialog = null;
					}
					
					if(replayFileDialog != null)
					{
						replayFileDialog.Dispose();
						replayFileDialog = null;
					}

					if(navStateTestCtrl != null)
					{
    						navStateTestCtrl.StopNavStateSvc();
							navStateTestCtrl = null;
					}

					if(navTestFileDialog != null)
					{
						navTestFileDialog.Dispose();
						navTestFileDialog = null;
					}

					if(testModeFileDialog != null)
					{
						testModeFileDialog.Dispose();
						testModeFileDialog = null;
					}

					if(MTKEpoFileDialog != null)
					{
						MTKEpoFileDialog.Dispose();
						MTKEpoFileDialog = null;
					}

					if(prodCtrl != null)
					{
						// prodCtrl and engDataCtrl are disposed only if they implement
						// IDisposable; otherwise they are just dropped.
						IDisposable prodDisp = prodCtrl as IDisposable;
						if(prodDisp != null)
						{
							prodDisp.Dispose();
						}
						prodCtrl = null;
					}

					if(SimGENScnFileDialog != null)
					{
						SimGENScnFileDialog.Dispose();
						SimGENScnFileDialog = null;
					}

					if(engDataCtrl != null)
					{
						IDisposable engDisp = engDataCtrl as IDisposable;
						if(engDisp != null)
						{
							engDisp.Dispose();
						}
						engDataCtrl = null;
					}
		}

	//////////////////PUBLIC FUNCTIONS//////////////
		public void InitDataSrc(bool _engRun)
		{
			// Replaces the three static parser objects. OpenCommPort, CloseCommPort,
			// CloseReplayFile, ReadNMEA and SetEngProc use them without null checks, so this must
			// run before those are called.
			m_EngRun = _engRun;
			m_NMEAParser32 = new CNMEAParserWin32(this);
			m_NMEAStm = new NMEASTM();
			m_NMEAJalvemex = new NMEATELIT(this);
		}

		/// <summary>
		/// Keeps a single dialog. Calling this again restores the dialog if it is minimized,
		/// reloads the COM port list and brings it to the front, and then calls
		/// SetAutoDetCount(true) on the parser if one exists.
		/// </summary>
		public void OpenConnectDlg()
		{
			if(connectToGPSWnd == null)
			{	
				connectToGPSWnd = new ConnectDlg(this);
				connectToGPSWnd.MdiParent = theForm;
					connectToGPSWnd.Show();
			}                            
			else                                    
			{    
				if(connectToGPSWnd.WindowState == FormWindowState.Minimized)
				{
			    		connectToGPSWnd.WindowState = FormWindowState.Normal;
				}
	   			connectToGPSWnd.LoadComPortList();
				connectToGPSWnd.Show();	
				connectToGPSWnd.Activate();
			}

			if (m_NMEAParser32 != null)
			{
					m_NMEAParser32.SetAutoDetCount(true);
			}
				  
		}


		/// <summary>
		/// An existing port is torn down first: it is closed, any replay is closed (which also
		/// stops the parser threads), it is disposed, a GC is forced, and the parser data is reset.
		/// </summary>
		public bool OpenCommPort(string portName, string baudRate, string modType,
			                     Parity parity, int numBit, StopBits stopBits)
		{
			bool result = false;
			SerialIO tmpSerialIO;

			tmpSerialIO = serialIO;
			if(tmpSerialIO != null)
			{
					tmpSerialIO.CloseComPort();
					CloseReplayFile();
					tmpSerialIO.Dispose();
					serialIO = null;
					System.GC.Collect();
					ResetNMEAParserData();
			}

			serialIO = new SerialIO(this);
			
			if(serialIO != null)
			{
					// StartSerialTimer runs only if OpenComPort succeeded. Both must succeed
					// before anything else changes, so on failure currPortCfg keeps its old values
					// and false is returned.
					if(serialIO.OpenComPort(portName, baudRate, parity, numBit, stopBits) && 
				   	   serialIO.StartSerialTimer())
					{		
						if(currPortCfg != null)
						{	
    							currPortCfg.pName = portName;	
								currPortCfg.baud = baudRate;
								currPortCfg.parity = parity;
								currPortCfg.numBits = numBit;
								currPortCfg.stopBits = stopBits;
						}
						// The vendor is set, the parser threads are started and the NMEA version
						// is cleared before the connect event fires, so subscribers see a fully
						// prepared parser.
						SetChipsetVendor(modType);

						m_NMEAParser32.StartInputNMEAThread();
						m_NMEAParser32.StartPropNMEAThread();
						m_NMEAParser32.SetNewGGA(0);

						m_NmeaVer = NMEA_VER_STD.VER_NONE;
						SetNMEAVersion(NMEA_VER_STD.VER_NONE);
				
						SerialPortEventArgs e = new SerialPortEventArgs(portName, baudRate, modType, parity, numBit, stopBits);
						if(ConnectToGPSOKEvent != null)
						{
								ConnectToGPSOKEvent(this, e);
						}

						result = true;
					}
			}
			return result;
		}

		protected void RaiseConnectToGPSEvent(SerialPortEventArgs e)
        {
            if (ConnectToGPSOKEvent != null)
            {
                ConnectToGPSOKEvent(this, e);
            }
        }

		////// FILE OPEN DIALOG IF REQUIRED TO SELECT OTHERS
		public string GetMTKEpoFilePath()
		{
			// Returns null when the user cancels or when the dialog throws; the exception text is
			// shown in a message box. A new dialog object is created on every call.
			string fPath = null;

			try
			{
   					MTKEpoFileDialog = new System.Windows.Forms.OpenFileDialog();

					MTKEpoFileDialog.InitialDirectory = "C:\\" ;
					MTKEpoFileDialog.Title = "Open a local EPO file";
        			MTKEpoFileDialog.Filter = "EPO files (*.EPO)|*.EPO|EPO files (*.DAT)|*.DAT|All files (*.*)|*.*";
        			MTKEpoFileDialog.FilterIndex = 1;
        			MTKEpoFileDialog.RestoreDirectory = true;
					// The default file name is a wildcard pattern, so the list first shows .EPO
					// and .DAT files.
					MTKEpoFileDialog.FileName = "*.EPO;*.DAT";

			 		if(MTKEpoFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        			{
						fPath = MTKEpoFileDialog.FileName;
					}
			}
			catch(Exception ex)
			{
   				System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + ex.Message);

			}
			return fPath;
		}

		/// <summary>
		/// Returns false once ReleaseResources has cleared fileIo; the replay control methods below
		/// do nothing in that state.
		/// </summary>
		public bool IsReplayFileOpened()
		{
			bool result = false;
			
			if(fileIo != null)
			{
					result = fileIo.IsReplayFileOpened();
			}
				
			return result;
		}
			
		public void SetReplaySpeed(int timeInterval)
		{
			if(fileIo != null)
			{
					fileIo.SetReplayInterval(timeInterval);
			}
		}

		public void StartPlayFile()
		{
			if(fileIo != null)
			{
					fileIo.StartPlayFile();
			}
		}

		public void RewindReplayFile()
		{
			if(fileIo != null)
			{
					fileIo.RewindReplayFile();
			}
		}

		public void StopPlayFile()
		{
			if(fileIo != null)
			{
					fileIo.StopPlayFile();
			}
		}

		/// <summary>
		/// Returns false when no SerialIO object exists, for example after ReleaseResources.
		/// </summary>
		public bool IsSerialPortOpen()
		{
			bool result = false;

			if(serialIO != null)
			{
					result = serialIO.IsSerialPortOpen();
			}
			return result;
		}

		public void WriteSerialPortText(string str)
		{
			WriteSerialPortText(str, false);
		}
		/// <summary>
		/// With armTime true, the parser is told that a TTFF measurement is pending before the text
		/// is written. The method returns false when there is no port or when the write throws,
		/// after showing a message box in the throw case.
		/// </summary>
		public bool WriteSerialPortText(string str, bool armTime)
		{
			bool result;
			result = false;

			try
			{		
					if(serialIO != null)
					{
						if(m_NMEAParser32 != null)
						{
							if(armTime == true)
							{
								m_NMEAParser32.SetTTFFPending();
							}
						}
						result = serialIO.Write(str);
					}
			}
			catch(Exception ex)
			{
				   System.Windows.Forms.MessageBox.Show("WriteSerialPortText Error: \r\n" + GetType().FullName + " " + ex.Message);
			}
			
			return result;
		}

		/// <summary>
		/// Null input is ignored. Otherwise the same text goes to the raw log as bytes and to the
		/// message log as one line, but only for the logs that are open.
		/// </summary>
		public void LogCmdToFiles(string str)
		{
			if(str == null)
			{
					return;
			}
		
			if(fileIo.IsRawDataRecordFileOpened() == true)
			{					
					int lenL;
					byte[] dataBytesL = Encoding.ASCII.GetBytes(str);
					// ASCII encoding gives exactly one byte per character, so the string length
					// equals the byte array length.
					lenL = str.Length;
			   		QueueRawData(dataBytesL, lenL);
			}

			if(fileIo.IsMsgRecordFileOpened() == true)
			{
					string s;
					// With timestamps on, "$PMTK251,38400*27" is queued as "<PC
					// timestamp>,$PMTK251,38400*27\r\n"; with timestamps off, it is queued with
					// only the line break added.
					if(m_LogTimestamp == true)
					{
							s = PriraLorFuncs.GetPCTimestamp() + ",";
					}
					else
					{
							s = "";
					}

					string logData = s + str + "\r\n";
					QueueMsgData(logData);	
				}
		}

		/// <summary>
		/// Same guard as the text writer: returns false when no port exists or when the write
		/// throws.
		/// </summary>
		public bool WriteSerialPortBin(byte[] hData, int size)
		{
			bool result = false;

			try
			{             
					if(serialIO != null)
					{
						result = serialIO.Write(hData, size);
					}
			}
			catch(Exception ex)
			{
   				System.Windows.Forms.MessageBox.Show("WriteSerialPortBin Error: \r\n" + GetType().FullName + " " + ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Stops both parser threads even when no SerialIO object exists, so m_NMEAParser32 must
		/// have been created by InitDataSrc.
		/// </summary>
		public void CloseCommPort()
		{
			try
			{
					if(serialIO != null)
					{
						serialIO.CloseComPort();
					}
					
					m_NMEAParser32.KillInputNmeaThread();
					m_NMEAParser32.KillPropNmeaThread();

			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + ex.Message);
			}			
		}


		/// <summary>
		/// The parser threads are stopped before the file is closed, and the file is closed only if
		/// it is open. OpenCommPort calls this while switching away from replay.
		/// </summary>
		public void CloseReplayFile()
		{

			try
			{
					m_NMEAParser32.KillInputNmeaThread();
					m_NMEAParser32.KillPropNmeaThread();
		
					if(fileIo != null)
					{
						if(fileIo.IsReplayFileOpened() == true)
						{
   							fileIo.CloseReplayFile();
						}
					}
			}
            catch(Exception ex)
   			{
					System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + ex.Message);
			}
		}

		unsafe public void ReadNMEA(string message, uint len)
		{

			try
			{
					
				// The parser expects a raw byte pointer, so the string is copied into an unmanaged
				// ANSI buffer. len is passed through as given, so it must not exceed the message
				// length.
				IntPtr ptr = Marshal.StringToHGlobalAnsi(message);
    				byte* stringPointerByte = (byte*)ptr.ToPointer();

					m_NMEAParser32.ProcessNMEA(stringPointerByte, len, false);
					Marshal.FreeHGlobal(ptr);
			}
			catch(Exception ex)
			{
				   System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + ex.Message);
			}
		}

		/// <summary>
		/// Byte input goes to PumpProtocol, not ProcessNMEA; errors show a message box.
		/// </summary>
		public void ReadNMEA(byte[] message, uint len)
		{

			try
			{	
					m_NMEAParser32.PumpProtocol(message, len);
			}
			catch(Exception ex)
			{
				   System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + ex.Message);
			}
		}
				
		 
		public void OpenLogMsgFileRecord(string filePath)
		{
			Fio tmpFileIO;
			bool useTstamp = m_LogTimestamp;
			// The parser gets the current timestamp setting each time a message log is opened.
			m_NMEAParser32.SetUseTimestamp(useTstamp);

			tmpFileIO = fileIo;
			if(tmpFileIO != null)
			{
					// The setup-info poll state is set and a background writer thread is started
					// only if the file actually opened. IsBackground lets the process exit while
					// the thread is still looping.
					if(fileIo.OpenMsgRecordFile(filePath) == true)
					{
							m_LogfileSetupInfo.SetPollState(LOG_FILE.NMEAMSG);
							
							m_MsgFileWThrd = new Thread(new ThreadStart(this.MsgFileWriteThread));
							m_MsgFileWThrd.IsBackground = true;
							m_MsgFileWThrd.Start();
					}
			}
		}

		/// <summary>
		/// Raw-data counterpart of OpenLogMsgFileRecord, marking LOG_FILE.RAWDATA for the setup
		/// block.
		/// </summary>
		public void OpenLogRawDataRecord(string filePath)
		{
			Fio tmpFileIO;
			tmpFileIO = fileIo;
			if(tmpFileIO != null)
			{
					if(fileIo.OpenRawDataRecordFile(filePath) == true)
					{
							m_LogfileSetupInfo.SetPollState(LOG_FILE.RAWDATA);
							m_RawDataWThrd = new Thread(new ThreadStart(this.RawDataWriteThread));
							m_RawDataWThrd.IsBackground = true;
							m_RawDataWThrd.Start();
					}
			}
		}

		/// <summary>
		/// The open result is ignored, and SetEngSatsInfoStart(false) is called here as well as on
		/// close.
		/// </summary>
		public void OpenEngSatsInfoRecord(string filePath)
		{
			Fio tmpFileIO;
			tmpFileIO = fileIo;
			if(tmpFileIO != null)
			{
					tmpFileIO.OpenEngSatsInfoFile(filePath);
					engDataCtrl.SetEngSatsInfoStart(false);
			}
		}

		public void OpenEngPosStatsRecord(string filePath)
		{
			Fio tmpFileIO;
			tmpFileIO = fileIo;
			if(tmpFileIO != null)
			{
					tmpFileIO.OpenEngPosStatsFile(filePath);
					engDataCtrl.SetEngPosStatsStart(false);
			}
		}

		/// <summary>
		/// Calls KillMsgFileWriteThread first; it waits for the queue to drain before it aborts the
		/// thread, so queued lines reach the file before it closes. The setup-info flag for the
		/// message log is cleared afterwards.
		/// </summary>
		public bool CloseMsgRecordFile()
		{
			SetupInfo tmpSetupInfo;
			Fio tmpFileIO;
			bool result = false;

			KillMsgFileWriteThread();
			
			tmpFileIO = fileIo;
			if(tmpFileIO != null)
			{
					result = tmpFileIO.CloseMsgRecordFile();
			}

			tmpSetupInfo = m_LogfileSetupInfo;
			if(tmpSetupInfo != null)
			{
					tmpSetupInfo.ClearSetupInfoSet(LOG_FILE.NMEAMSG);
			}

			return result;
		}

		/// <summary>
		/// Same order as CloseMsgRecordFile, applied to the raw writer thread, the raw file and
		/// LOG_FILE.RAWDATA.
		/// </summary>
		public bool CloseRawDataRecordFile()
		{
			SetupInfo tmpSetupInfo;
			Fio tmpFileIO;
			bool result = false;

			KillRawDataWriteThread();
			
			tmpFileIO = fileIo;
			if(tmpFileIO != null)
			{
					result = tmpFileIO.CloseRawDataRecordFile();
			}
			
			tmpSetupInfo = m_LogfileSetupInfo;
			if(tmpSetupInfo != null)
			{
					tmpSetupInfo.ClearSetupInfoSet(LOG_FILE.RAWDATA);
			}

			return result;
		}

		/// <summary>
		/// Returns the Fio close result, or false when fileIo is gone; the engineering start flag
		/// is reset after the close.
		/// </summary>
		public bool CloseEngSatsInfoRecord()
		{
			bool result = false;
			Fio tmpFileIO;
			
			tmpFileIO = fileIo;
			if(tmpFileIO != null)
			{
					result = tmpFileIO.CloseEngSatsInfoFile();
					engDataCtrl.SetEngSatsInfoStart(false);
			}
			return result;
		}

		public bool CloseEngPosStatsRecord()
		{
			bool result = false;
			Fio tmpFileIO;
			
			tmpFileIO = fileIo;
			if(tmpFileIO != null)
			{
					result = tmpFileIO.CloseEngPosStatsFile();
					engDataCtrl.SetEngPosStatsStart(false);
			}
			return result;
		}

		/// <summary>
		/// Only IOException is caught here, so other exceptions from the dialog or from Fio reach
		/// the caller. The method returns null on cancel or error.
		/// </summary>
		public string OpenNavTestFileRecord(string defUserDir)
		{
			string fPath = null;
			Stream myStream;

			try
			{
					if(fileIo != null)
					{
							navTestFileDialog = new System.Windows.Forms.SaveFileDialog();
							navTestFileDialog.InitialDirectory = defUserDir;
							navTestFileDialog.Title = "Open a Log File to Save Test Data";
							navTestFileDialog.Filter = "text files (*.csv)|*.csv|All files (*.*)|*.*";
							navTestFileDialog.FilterIndex = 1;
							navTestFileDialog.RestoreDirectory = true;
							navTestFileDialog.FileName = "NavStateTest.csv"; 
		
							if(navTestFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
							{
									// SaveFileDialog.OpenFile creates or truncates the chosen
									// file. The stream is closed right away, and Fio then reopens
									// the file by name.
									if((myStream = navTestFileDialog.OpenFile()) != null)
									{
											myStream.Close();
											if(fileIo != null)
											{
												fileIo.OpenNavStateRecordFile(navTestFileDialog.FileName);
											}
											fPath = navTestFileDialog.FileName;
									}
									else
									{
										 System.Windows.Forms.MessageBox.Show("Open Nav state log file error\n");
									}
							}
					}
			}
			catch (System.IO.IOException exc)
			{
   				System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + exc.Message);
			}
			return fPath;
		}

		/// <summary>
		/// Works like OpenNavTestFileRecord, with the default file name taken from testModeStr plus
		/// ".csv". It also saves the chosen folder as the default user path in the settings file.
		/// </summary>
		unsafe public string OpenTestModeFileRecord(string defUserDir, string testModeStr)
		{
			string fPath = null;
			Stream myStream;

			try
			{
					if(fileIo != null)
					{
						testModeFileDialog = new System.Windows.Forms.SaveFileDialog();
						testModeFileDialog.InitialDirectory = defUserDir;
						testModeFileDialog.Title = "Open a Log File to Store data from Test Mode";
						testModeFileDialog.Filter = "text files (*.csv)|*.csv|All files (*.*)|*.*";
						testModeFileDialog.FilterIndex = 1;
						testModeFileDialog.RestoreDirectory = true;
						testModeFileDialog.FileName = testModeStr + ".csv"; 

						if(testModeFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
								if((myStream = testModeFileDialog.OpenFile()) != null)
								{
										myStream.Close();
										if(fileIo != null)
										{
											fileIo.OpenTestModeRecordFile(testModeFileDialog.FileName);
										}
										fPath = testModeFileDialog.FileName;

										//write the PC path to xml file here
										string pcPath;
										string xmlFile;
										XmlDocument xmlDocument;
					    				// The folder part of the chosen path is what gets stored
					    				// under "DefaultUserPath".
					    				pcPath = PriraLorFuncs.ExtractPathFromName(fPath);					

										xmlFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
										xmlDocument = SettingConfig.GetXMLDocument(xmlFile);
    										if (xmlDocument != null)
        									{
    												// With XmlResolver set to null, Load does not fetch
    												// external DTDs or entities referenced by the
    												// settings file.
    												xmlDocument.XmlResolver = null;
    												xmlDocument.Load(xmlFile); 
			        								XMLConfig.WriteToConfigFile(xmlDocument, "DefaultUserPath", pcPath);
               								xmlDocument.Save(xmlFile);
				                			SettingConfig.CloseXMLDocument(xmlDocument);
    											xmlDocument = null;

        									}

								}
								else
								{
									 System.Windows.Forms.MessageBox.Show("Open Test mode log file error\n");
								}
						}
					}
			}
			catch (System.IO.IOException exc)
			{
   				System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + exc.Message);
			}
			return fPath;
		}
		
		/// <summary>
		/// Creates the controller only once; later calls keep the existing one and its state.
		/// </summary>
		public void StartNavTestSvc()
		{
			if(navStateTestCtrl == null)
			{
				navStateTestCtrl = new NavStateTestControl(this);
			}
		}

		/// <summary>
		/// Stops the controller service and, if the nav-state file is open, writes a closing time
		/// line and closes the file. Clearing the field turns NavStateProcessing into a no-op.
		/// </summary>
		public bool CloseNavTestSvc()
		{
			string logDataStr;
			Fio tmpFileIO;
			NavStateTestControl tmpNavCtrl;
			bool result = false;
			
			tmpNavCtrl = navStateTestCtrl;
			if(tmpNavCtrl != null)
			{
					tmpNavCtrl.StopNavStateSvc();
					
					tmpFileIO = fileIo;
					if((tmpFileIO != null)&&(tmpFileIO.IsNavStateRecordFileOpened() == true))
					{
						 string pcTime = PriraLorFuncs.GetSystemTimeStr();
						logDataStr = "Log file closed at:  " + pcTime + "\n";
						fileIo.WriteNavStateRecordLog(logDataStr);
						result = fileIo.CloseNavStateRecordFile();
					}

					navStateTestCtrl = null;
			}
			return result;
		}

		/// <summary>
		/// Returns false when no test-mode file is open; otherwise it writes a closing time line
		/// and returns the Fio close result.
		/// </summary>
		public bool CloseTestModeLogFile()
		{
			string logDataStr;
			Fio tmpFileIO;
			bool result = false;
			
			tmpFileIO = fileIo;
			if((tmpFileIO != null)&&(tmpFileIO.IsTestModeRecordFileOpened() == true))
			{
				 string pcTime = PriraLorFuncs.GetSystemTimeStr();
				logDataStr = "Log file closed at:  " + pcTime + "\n";
				fileIo.WriteTestModeRecordLog(logDataStr);
				result = fileIo.CloseTestModeRecordFile();
			}

			return result;
		}

		/// <summary>
		/// Resets whichever of the two parsers exists.
		/// </summary>
		public void ResetNMEAParserData()
		{
			if(m_NMEAParser32 != null)
			{
					m_NMEAParser32.ResetData();
			}

			if(m_NMEAJalvemex != null)
			{
    				m_NMEAJalvemex.ResetMoDRData();
			}
		}

		/// <summary>
		/// After the user confirms a file, the parser data is reset, the parser threads are started
		/// and Fio opens the file. The NMEA version is then cleared and the chipset vendor is
		/// restored from the last module saved in settings.
		/// </summary>
		public string OpenReplayFile(string defUserDir)
		{
			string fPath = null;
			string curModule, primaryModuleName, iniFile;
			curModule = null; primaryModuleName = null; iniFile = null;

			Stream myStream;
			XmlDocument xmlDocument = null;
			
			try
			{
					replayFileDialog = new System.Windows.Forms.OpenFileDialog();
					replayFileDialog.InitialDirectory = defUserDir;
					replayFileDialog.Title = "Open a Log File to Replay";
					replayFileDialog.Filter = "text files (*.txt)|*.txt|All files (*.*)|*.*";
					replayFileDialog.FilterIndex = 1;
					replayFileDialog.RestoreDirectory = true;
					replayFileDialog.FileName = "NewNMEAFile.txt";
	
					if(replayFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
							ResetNMEAParserData();
					
							if((myStream = replayFileDialog.OpenFile()) != null)
								{
										myStream.Close();
										if(fileIo != null)
										{
												m_NMEAParser32.StartInputNMEAThread();
												m_NMEAParser32.StartPropNMEAThread();
												fileIo.OpenReplayFile(replayFileDialog.FileName);

												m_NmeaVer = NMEA_VER_STD.VER_NONE;
												SetNMEAVersion(NMEA_VER_STD.VER_NONE);
												
												iniFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
												xmlDocument = SettingConfig.GetXMLDocument(iniFile);
    												if (xmlDocument != null)
        											{
    														xmlDocument.XmlResolver = null;
    														xmlDocument.Load(iniFile); 
					      									curModule = XMLConfig.ReadFromConfigFile(xmlDocument, "Last JalvemexModule", "");
					                						SettingConfig.CloseXMLDocument(xmlDocument);
    														xmlDocument = null;
        											}
												// The stored module name is mapped to its primary
												// module name when prodCtrl knows one; otherwise the
												// stored name itself chooses the vendor.
												primaryModuleName = GetPrimaryModuleName(curModule);
												if(primaryModuleName == null)
												{
													primaryModuleName = curModule;
												}
												SetChipsetVendor(primaryModuleName);
						
												m_NMEAParser32.SetNewGGA(0);
										}
										fPath = replayFileDialog.FileName;
								}
					}
			}
			catch (System.Exception ex)
			{
   					System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + ex.Message);
			}
			return fPath;
		}

		/// <summary>
		/// There is no exception handling here. Choosing a file creates or truncates it through
		/// OpenFile, and null is returned on cancel.
		/// </summary>
		public string GetLogFilePath(string defUserDir)
		{
			Stream myStream ;
			string fPath = null;

			saveMsgFileDialog = new System.Windows.Forms.SaveFileDialog();
			
			saveMsgFileDialog.InitialDirectory = defUserDir;
			saveMsgFileDialog.Title = "Select path and file name to Log Data";
			saveMsgFileDialog.Filter = "text files (*.txt)|*.txt|All files (*.*)|*.*";
			saveMsgFileDialog.FilterIndex = 1;
    		saveMsgFileDialog.RestoreDirectory = true;
			saveMsgFileDialog.FileName = "NewNMEAFile.txt";
			 if(saveMsgFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        		{
					if((myStream = saveMsgFileDialog.OpenFile()) != null)
					{
							myStream.Close();
							fPath = saveMsgFileDialog.FileName;
						
					}	
				}
			return fPath;
		}
		 
		/// <summary>
		/// Raw-log counterpart of GetLogFilePath, with "RawDataFile.txt" as the default name.
		/// </summary>
		public string GetRawFilePath(string defUserDir)
		{
			Stream myStream ;
			string fPath = null;

			saveRawDataFileDialog = new System.Windows.Forms.SaveFileDialog();
			
			saveRawDataFileDialog.InitialDirectory = defUserDir;
			saveRawDataFileDialog.Title = "Select path and file name to log raw data";
			saveRawDataFileDialog.Filter = "text files (*.txt)|*.txt|All files (*.*)|*.*";
			saveRawDataFileDialog.FilterIndex = 1;
    		saveRawDataFileDialog.RestoreDirectory = true;
			saveRawDataFileDialog.FileName = "RawDataFile.txt";
			 if(saveRawDataFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        		{
					if((myStream = saveRawDataFileDialog.OpenFile()) != null)
					{
							myStream.Close();
							fPath = saveRawDataFileDialog.FileName;
					}	
				}
			return fPath;
		}	 
		 
		 public string GetFileConvSrcFilePath(string userPath)
		 {
			 Stream fileStream;
			 string fPath = null;

			 try
			 {
    				fileConvSrcFileDialog = new System.Windows.Forms.OpenFileDialog();
					
					fileConvSrcFileDialog.InitialDirectory = userPath;
					fileConvSrcFileDialog.Title = "Select path and file to convert";
					fileConvSrcFileDialog.Filter = "text files (*.txt)|*.txt|All files (*.*)|*.*";
					fileConvSrcFileDialog.FilterIndex = 1;
    				fileConvSrcFileDialog.RestoreDirectory = true;
					fileConvSrcFileDialog.FileName = "*.txt";
			 		if(fileConvSrcFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        			{
							// OpenFileDialog.OpenFile opens the file read-only. It is closed
							// immediately, so this only checks that the file can be opened.
							if((fileStream = fileConvSrcFileDialog.OpenFile()) != null)
							{
									fileStream.Close();
									fPath = fileConvSrcFileDialog.FileName;

							}
					}
			}
			catch(Exception ex)
			{
   				System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + " object: " + ex.Message);
			}
			return fPath;
		 }

		 
		 /// <summary>
		 /// Only ".nmea" and ".KML" get a named filter, compared case-sensitively. For example,
		 /// ".KML" gives "KML files (*.KML)|*.KML|All files (*.*)|*.*", while ".kml" falls back to
		 /// "All files (*.kml)".
		 /// </summary>
		 public string GetFileConvOutFilePath(string fExt, string userPath)
		 {
			 string str;
			 string fPath = null;

			 try
			 {
			 	fileConvOutFileDialog = new System.Windows.Forms.SaveFileDialog();
				
				fileConvOutFileDialog.InitialDirectory = userPath ;
				fileConvOutFileDialog.Title = "Select path and file to save";
				if(fExt == ".nmea")
				{
						str = "nmea files";
				}
				else if (fExt == ".KML")
				{
						str = "KML files";
				}
				else
				{
						str = "All files";
				}

        		fileConvOutFileDialog.Filter = str + " (*" + fExt + ")|*" + fExt +
						                         "|All files (*.*)|*.*";
				fileConvOutFileDialog.FilterIndex = 1;
    			fileConvOutFileDialog.RestoreDirectory = true;
				fileConvOutFileDialog.FileName = "*" + fExt;
			 
			 	if(fileConvOutFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
						fPath = fileConvOutFileDialog.FileName;
				}
			 }
			 catch(Exception ex)
			 {
   				System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + " object: " + ex.Message);
			 }
			 return fPath;
		 }


			public bool ReConnectPortNewBaud(string baud)
			{
					bool result = false;
					CurrPortCfg portCfg;
					SerialIO tmpSerialIO;
					
					// Returns false without touching the port when currPortCfg is null.
					if(currPortCfg != null)
					{
							tmpSerialIO = serialIO;
							if(tmpSerialIO != null)
							{               				
								tmpSerialIO.CloseComPort();
								tmpSerialIO.Dispose();
								serialIO = null;

								if(m_NMEAParser32 != null)
								{
										m_NMEAParser32.ResetData();
								}

								if(m_NMEAJalvemex != null)
								{
										m_NMEAJalvemex.ResetMoDRData();
								}
							}

							// The port is reopened after a 100 ms pause, using every saved setting
							// except the new baud.
							Module1.Sleep(100);
								
							serialIO = new SerialIO(this);
							
							if(serialIO != null)
							{
									portCfg = currPortCfg;

									// A message box appears only when the open fails. A timer
									// start failure returns false silently, and the baud in
									// currPortCfg changes only when both steps succeed.
									if(serialIO.OpenComPort(portCfg.pName, baud, portCfg.parity, portCfg.numBits, portCfg.stopBits))
									{
											if(serialIO.StartSerialTimer())
											{
													currPortCfg.baud = baud;
													result = true;
											}
									}
   									else
									{
										 System.Windows.Forms.MessageBox.Show("Reconnect/Open Port Error!\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
							}
					}
					
					return result;
			}

			/// <summary>
			/// Returns null without reconnecting for null or unrecognized commands. Otherwise it
			/// returns the parsed baud even when the reconnect failed, after showing an error box.
			/// </summary>
			public string ChangePCPortBaudrate(string sCommand)
			{
					string newBaud = null;
					if(sCommand != null)
					{
							newBaud = CheckAndGetBaudStrPerModule(sCommand);
							if(newBaud != null)
							{
									if( ReConnectPortNewBaud(newBaud) != true)
									{
										 System.Windows.Forms.MessageBox.Show("ChangePCPortBaudrate Error!\n", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
							}
					}
					return newBaud;
			}
			
			
			/// <summary>
			/// Prefixes are checked in order: "$PMTK251", "$PSRF100", then "$PSTMSETPAR". The first
			/// match decides, and the result is null when no recognized rate is found.
			/// </summary>
			public string CheckAndGetBaudStrPerModule(string sCommand)
			{
				string str = null;
				uint baud;
			
				if(sCommand == null)
				{
					return str;
				}

				if(sCommand != null)	
				{
   						if(sCommand.Contains("$PMTK251"))
						{
								int index;
								index = sCommand.IndexOf(',', 0);
								if(index > -1)
								{
										// For "$PMTK251,38400*27", the text between the first
										// comma and '*' is "38400", which is in the accepted list,
										// so "38400" is returned. Non-numeric text makes
										// Convert.ToUInt32 throw to the caller.
										string str1 = sCommand.Substring(index+1, sCommand.Length - index - 1);
										int index2 = str1.IndexOf('*');
										if(index2 > -1)
										{
												string str2 = str1.Substring(0, index2);
												baud = Convert.ToUInt32(str2);
												switch(baud)
												{
													case 4800:
    												case 9600:
													case 19200:
    												case 38400:
													case 115200:
													case 230400:
													case 57600:
															str = str2;
														break;
													default:
														break;
    
												}
										}
								}
						}
						else if(sCommand.Contains("$PSRF100"))
						{
								// The rate is the third comma field. For "$PSRF100,1,9600,8,1,0",
								// the text after the second comma is "9600,8,1,0", and the part
								// before its first comma is "9600".
								int index, index1, index2;
								string baudstr, baudstrNoInit;
								index = sCommand.IndexOf(',', 0);
								if(index > -1)
								{
									index1 = sCommand.IndexOf(',', index+1);
									if(index1 > -1)
									{
											baudstr = sCommand.Substring(index1+1, sCommand.Length - index1 - 1);
											index2 = baudstr.IndexOf(',');
											if(index2 > -1)
											{
												baudstrNoInit = baudstr.Substring(0, index2);
												baud = Convert.ToUInt32(baudstrNoInit);
												switch (baud)
												{
    												case 38400:
    												case 4800:
    												case 9600:
    												case 19200:
													case 57600:
    												case 115200:
													case 230400:
														str = baudstrNoInit; 
														break;
													default:
    													break; 
												}

											}
									}
								}
						}
						else if(sCommand.Contains("$PSTMSETPAR"))
						{
								int index, index1;
								string baudstr, baudstrNoInit;
								index = sCommand.IndexOf(',', 0);
								if(index > -1)
								{
    								// The table is consulted only when the first field's
    								// characters two to four read "102".
    								if(sCommand.Substring(index+2, 3).Equals("102")) //set the para - baudrates
									{
										baudstr = sCommand.Substring(index+1, sCommand.Length - index - 1);
										index1 = baudstr.IndexOf(',');
										if(index1 > -1)
										{
											// Only the single character after the second comma is
											// read. '4' to '9' map to 4800, 9600, 14400, 19200,
											// 38400 and 57600, and 'A' maps to 115200, so
											// "$PSTMSETPAR,1102,A" yields "115200"; any other
											// character yields null.
											baudstrNoInit = baudstr.Substring(index1+1, 1);
											if(baudstrNoInit.Equals("4"))
											{
												str = "4800";
											}
											else if(baudstrNoInit.Equals("5"))
											{
												str = "9600";
											}
											else if(baudstrNoInit.Equals("6"))
											{
												str = "14400";
											}
											else if(baudstrNoInit.Equals("7"))
											{
												str = "19200";
											}
											else if(baudstrNoInit.Equals("8"))
											{
												str = "38400";
											}
											else if(baudstrNoInit.Equals("9"))
											{
												str = "57600";
											}
											else if(baudstrNoInit.Equals("A"))
											{
												str = "115200";
											}
									
										}
									}
								}
						}
				}

				return str;
		}

			
			public string GetMTKBaudString(uint baud)
			{
					string str = null;

    			  // Each supported rate maps to one complete fixed command string; rates not
    			  // listed return null.
    			  switch(baud)
				  {
    						case 4800:
							    str = "$PMTK251,4800*14";
							break;
     						case 9600:
							    str = "$PMTK251,9600*17";
							break;
     						case 19200:
							    str = "$PMTK251,19200*22";
							break;
    						case 38400:
							    str = "$PMTK251,38400*27";
							break;
							case 57600:
							    str = "$PMTK251,57600*2C";
							break;
    						case 115200:
							    str = "$PMTK251,115200*1F";
							break;
							case 230400:
							    str = "$PMTK251,230400*1D";
							break;
							default:
							break;
				  }

					return str;
			}

			public void SimSetup(string sSetup)
				{
						m_SimSetup = sSetup;
				}


				/// <summary>
				/// The vendor field is updated even before InitDataSrc; the parser is updated only
				/// once it exists.
				/// </summary>
				public void SetChipsetVendor(string sModule)
				{
					m_ModuleSelType = prodCtrl.GetChipsetVendor(sModule);
					if(m_NMEAParser32 != null)
					{
							m_NMEAParser32.SetChipsetVendorInParser(m_ModuleSelType);
					}
				}

				////////PRODUCT GETTERS/LOOKUP///////////
				public string[] GetModuleList()
				{
					// This and the following lookups pass straight through to ProductCtrl.
					return prodCtrl.GetModuleList();
				}
				
				public string[] GetChipsetList()
				{
						return prodCtrl.GetChipsetList();
				}

				public string GetChsNamePerModType(string modType)
				{
						return prodCtrl.GetChsNamePerModType(modType);
				}

				public List<String> GetModulesPerChipset(string chsType)
				{
						return prodCtrl.GetModulesPerChipset(chsType);
				}

				public string GetPrimaryModuleName(string chsType)
				{
						return prodCtrl.GetPrimaryModuleName(chsType);
				}

				public string GetAllModulesPerChipset(string str)
				{
						return prodCtrl.GetAllModulesPerChipset(str);
				}

				public MODULE_SEL_TYPE GetChipsetVendor(string str)
				{
						return prodCtrl.GetChipsetVendor(str);
				}

				/// <summary>
				/// Maps the vendor type of a module name to a fixed key; vendor types not handled
				/// here return null.
				/// </summary>
				public string GetChipsetVendorFileKey(string str)
				{
					string fKey = null;
					MODULE_SEL_TYPE chsType;
					chsType = prodCtrl.GetChipsetVendor(str);
					if(chsType == MODULE_SEL_TYPE.TYPE_SIRF)
					{
							fKey = "JF2";
					}
					else if(chsType == MODULE_SEL_TYPE.TYPE_STM)
					{
							fKey = "SL869";
					}
					else if(chsType == MODULE_SEL_TYPE.TYPE_MTK)
					{
						fKey = "SL869-V2";
					}			
					return fKey;
				}
				

				/// <summary>
				/// Only raises SelProductEvent; does nothing when no handler is attached.
				/// </summary>
				public void SelProduct()
				{
						if(SelProductEvent != null)
						{
								SelProductEvent(this);
						}
				}
				
				/// <summary>
				/// Does nothing until OpenConnectDlg has created the dialog.
				/// </summary>
				public void SetProductInConn(string str)
				{
					if(connectToGPSWnd != null)
					{
							connectToGPSWnd.SetNewProductSel(str);
					}
				}
				
				////////END PRODUCT GETTERS/LOOKUP///////////
		
				
		public string GetSimGENScnFilePath(string sInitDir)
		{
			// Returns the selected scenario path, or null on cancel or error.
			string fPath = null;

			try
			{
    				SimGENScnFileDialog = new System.Windows.Forms.OpenFileDialog();

					SimGENScnFileDialog.InitialDirectory = sInitDir;
					SimGENScnFileDialog.Title = "Open a GNSS Simulator Scenario File";
					SimGENScnFileDialog.Filter = "Scenario files (*.scn)|*.scn|All files (*.*)|*.*";
					SimGENScnFileDialog.FilterIndex = 1;
    				SimGENScnFileDialog.RestoreDirectory = true;
					SimGENScnFileDialog.FileName = "*.scn";

			 		if(SimGENScnFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        			{
						fPath = SimGENScnFileDialog.FileName;
					}
			}
			catch(Exception ex)
			{
   				System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + "  object: " + ex.Message);
			}
			return fPath;
		}

		/// <summary>
		/// The error value is passed in the first integer field of IntTypeEventArgs, with 0 in the
		/// second.
		/// </summary>
		public void ReplayFileComplete(int errSet)
		{
			if(ReplayFileCloseEvent != null)
    		{
								ReplayFileCloseEvent(this, new IntTypeEventArgs(errSet, 0));
					}
		}

		/// <summary>
		/// Returns the selected file path without opening the file, or null on cancel or error.
		/// </summary>
		public string GetEngBaseFilePath(string userPath)
		{
			string fPath = null;

			try
			{
    			engBaseFileDialog = new System.Windows.Forms.OpenFileDialog();
					
					engBaseFileDialog.InitialDirectory = userPath;
					engBaseFileDialog.Title = "Select path and file name as the base";
					engBaseFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
					engBaseFileDialog.FilterIndex = 1;
    				engBaseFileDialog.RestoreDirectory = true;
					engBaseFileDialog.FileName = "NewNMEAFile.txt";

			 		if(engBaseFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        			{
							fPath = engBaseFileDialog.FileName;
					}
			}
			catch(Exception ex)
			{
   				System.Windows.Forms.MessageBox.Show("{0}\r\n" + GetType().FullName + " object: " + ex.Message);
			}
			return fPath;
		}

		/// <summary>
		/// Dereferences both parsers, so InitDataSrc must have run first.
		/// </summary>
		public void SetEngProc(bool value)
		{
			m_NMEAParser32.SetEngProc(value);
			m_NMEAJalvemex.SetEngProc(value);
		}

		/// <summary>
		/// Hands the data to engDataCtrl on the caller's thread.
		/// </summary>
		public void PostForEngProcessing(object pData, ENG_SRCDATA_TYPE type)
		{
				engDataCtrl.EngDataProc(pData, type);
		}

		/// <summary>
		/// Loops until an exception ends it, which is how the abort from KillMsgFileWriteThread
		/// stops it; the exception is swallowed. When the queue is empty it waits 5 ms and checks
		/// again.
		/// </summary>
		private void MsgFileWriteThread() 
		{
			SetupInfo tmpSetupInfo;
			string logDataStr = null;
			string sdkVer = null, ptwsVer = null;
			ptwsVer = null;
			bool result;
			try
   			{
				while(true)
				{
					if(MsgDataQueue.Count > 0)				
					{
							// Only the dequeue runs under the lock; the file write comes after the
							// lock is released, so producers are not blocked by disk I/O.
							Monitor.Enter(this.MsgDataQLock);
							try
							{
								logDataStr = (string)MsgDataQueue.Dequeue(); 
							}
							finally
							{
								Monitor.Exit(this.MsgDataQLock);
							}
                            
							fileIo.WriteMsgRecordLog(logDataStr);
							
						tmpSetupInfo = m_LogfileSetupInfo;
						// After each line is written, the setup-info state is checked. IDLE does
						// nothing, POLL sends the version poll commands, and any other state scans
						// the line just written for version text.
						if(tmpSetupInfo.FileInfoState != SETUP_POLL_STATE.IDLE)
						{
							if(tmpSetupInfo.FileInfoState == SETUP_POLL_STATE.POLL)
							{
									SendPollVerCommands();
							}
							else
							{
									// When both version strings are found and the message log
									// still wants its block, the setup block is written and the
									// flag is cleared, so the block appears once per opened log.
									result = tmpSetupInfo.CheckAndGetVerInfo(out ptwsVer, out sdkVer, logDataStr);
									if((result == true)&&(m_LogfileSetupInfo.SetupInfoWriteEnable(LOG_FILE.NMEAMSG) == true))
									{
										SaveSetupInfoToLogFiles(ptwsVer, sdkVer, LOG_FILE.NMEAMSG);
										m_LogfileSetupInfo.ClearSetupInfoSet(LOG_FILE.NMEAMSG);
									}
							}
						}
					}
					else
					{
						Module1.Sleep(5);
					}
			    }
			}

			catch(Exception)
    		{
			}
   		}

		/// <summary>
		/// Same loop shape as MsgFileWriteThread, but each queued chunk is copied into a fresh
		/// array while the lock is held, and the copy is written outside the lock.
		/// </summary>
		unsafe private void RawDataWriteThread() 
		{
			byte[] cpPData;
			int len;
			SetupInfo tmpSetupInfo;
			byte[] pData;
			bool result;
			string sdkVer = null, ptwsVer = null;
			ptwsVer = null;

			
			try
   			{
    				len = 0;
    					 
				while(true)
				{				
					if(RawDataQueue.Count > 0)				
					{				
							cpPData = null;
							
							Monitor.Enter(this.RawDataQLock);
							try
							{
    								pData =(byte[])RawDataQueue.Dequeue();
									len = pData.GetLength(0);	
									cpPData = new byte[len];
									Array.Copy(pData, cpPData, len);
							}
							finally
							{
								Monitor.Exit(this.RawDataQLock);
							}
							
							if(cpPData != null)
							{
    						     fileIo.WriteRawDataRecordLog(cpPData, len);
								 tmpSetupInfo = m_LogfileSetupInfo;
  								 if(tmpSetupInfo.FileInfoState != SETUP_POLL_STATE.IDLE)
								 {
										if(tmpSetupInfo.FileInfoState == SETUP_POLL_STATE.POLL)
										{
												// In POLL state, the raw writer sends the poll
												// commands only when no message log is open;
												// otherwise the message writer does the polling.
												if(fileIo.IsMsgRecordFileOpened() == false)
												{
														SendPollVerCommands();
												}
										}
										else
										{
												// Raw chunks are scanned through SetupInfo with
												// fileIo passed along. On success the block is
												// written to the raw log only.
												result = tmpSetupInfo.ScanDataForVer(out ptwsVer, out sdkVer, cpPData, len, fileIo);

												if((result == true)&&(m_LogfileSetupInfo.SetupInfoWriteEnable(LOG_FILE.RAWDATA) == true))
												{ 
													SaveSetupInfoToLogFiles(ptwsVer, sdkVer, LOG_FILE.RAWDATA);
												   m_LogfileSetupInfo.ClearSetupInfoSet(LOG_FILE.RAWDATA);
												}
										}
								 }
							}
				     }
						else
						{
								Module1.Sleep(5);
						}
   				}
		    }
			catch(Exception)
			{

			}
		}

		
		/// <summary>
		/// If the thread is still running, this waits until the queue is empty, then aborts and
		/// joins the thread. The finally block clears the field even if Abort or Join throws.
		/// </summary>
		private void KillMsgFileWriteThread()
		{
			if (m_MsgFileWThrd != null)
			{
					try  
					{
							if (m_MsgFileWThrd.IsAlive)
								{
										while (m_MsgFileWThrd.IsAlive && MsgDataQueue.Count > 0)
											Module1.Sleep(5);		// let the writer drain the queue into this log
										m_MsgFileWThrd.Abort();
										m_MsgFileWThrd.Join();
								}
     				}
					finally
					{
						m_MsgFileWThrd = null;
					}
			}
		}

		/// <summary>
		/// Raw-data counterpart of KillMsgFileWriteThread.
		/// </summary>
		private void KillRawDataWriteThread()
		{
			if (m_RawDataWThrd != null)
			{
					try  
					{
							if (m_RawDataWThrd.IsAlive)
								{
									 while (m_RawDataWThrd.IsAlive && RawDataQueue.Count > 0)
										Module1.Sleep(5);		// let the writer drain the queue into this log
									 m_RawDataWThrd.Abort();
									 m_RawDataWThrd.Join();
								}
     					}
						finally
						{
							m_RawDataWThrd = null;
						}
			}
		}
		
		/// <summary>
		/// Producers call this from any thread; the lock is shared with the writer thread's
		/// dequeue.
		/// </summary>
		public void QueueMsgData(string str)
		{
			Monitor.Enter(this.MsgDataQLock);
			try
			{
				 MsgDataQueue.Enqueue(str); 
			}
			finally
			{
					Monitor.Exit(this.MsgDataQLock);
			}
		}

		/// <summary>
		/// Null data or a non-positive length queues nothing. Otherwise the data is split into
		/// pieces of at most 1024 bytes.
		/// </summary>
		public void QueueRawData(byte[] pData, int len)
		{
			int subLen;
			byte[] subData;
			int temLen;
			int index;

			if((pData != null)&&(len > 0))
    		{
				// One lock hold covers all the pieces, so another producer's data cannot fall
				// between them.
				Monitor.Enter(this.RawDataQLock);
    			try
    			{
    				index = 0;
    				while(index < len)
					{
						temLen = len - index;
						// For len 2500, the pieces are 1024, 1024 and 452 bytes, with index moving
						// 0, 1024, 2048 and then 2500, which ends the loop.
						if(temLen > 1024) //capped at 1024 bytes/cycle
						{
							subLen = 1024;
						}
						else
						{
    						subLen = temLen;
						}
					
						subData = new byte[subLen];
						if(subData != null)
						{
							Array.Copy(pData, index, subData, 0, subLen);
							RawDataQueue.Enqueue(subData);
                     			 index = subLen + index;
						}
						else
						{
							break;
						}
					}
			    }
			    finally
			    {
					Monitor.Exit(this.RawDataQLock);
			     }
    		} 		
		}
			
		/// <summary>
		/// ASCII gives one byte per character, so the string length passed on equals the byte
		/// count.
		/// </summary>
		public void QueueRawData(string str)
		{
			int len;
			byte[] dataBytes = Encoding.ASCII.GetBytes(str);
			len = str.Length;
			QueueRawData(dataBytes, len);
		}

		/// <summary>
		/// Called from the constructor, when the parser may not exist yet; in that case only
		/// m_ModuleSelType is set.
		/// </summary>
		public void LoadModuleType()
		{
			XmlDocument xmlDocument = null;
			string curModule = null;
			string primaryModuleName = null;
			string iniFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
			xmlDocument = SettingConfig.GetXMLDocument(iniFile);
    		if (xmlDocument != null)
        	{
    				xmlDocument.XmlResolver = null;
    				xmlDocument.Load(iniFile); 
			        curModule = XMLConfig.ReadFromConfigFile(xmlDocument, "Last JalvemexModule", ""); 
                	SettingConfig.CloseXMLDocument(xmlDocument);
    				xmlDocument = null;
        	}
			// Uses the same primary-name fallback as OpenReplayFile: if no primary module is
			// known, the stored name itself is used.
			primaryModuleName = prodCtrl.GetPrimaryModuleName(curModule);
			if(primaryModuleName == null)
			{
				primaryModuleName = curModule;
			}
    		m_ModuleSelType = prodCtrl.GetChipsetVendor(primaryModuleName);
			if(m_NMEAParser32 != null)
			{
    				m_NMEAParser32.SetChipsetVendorInParser(m_ModuleSelType);
			}
		}

		/// <summary>
		/// Runs on a writer thread. Nothing is sent when there is no SDK poll command for the
		/// current vendor type; otherwise SetupInfo is marked as started before the first write,
		/// and the optional second command follows after a 10 ms pause.
		/// </summary>
		private void SendPollVerCommands()
		{
				string logDataStr;
				logDataStr = m_LogfileSetupInfo.GetSDKVerPollCommand(m_ModuleSelType);
				if(logDataStr != null)
				{
						m_LogfileSetupInfo.SetSetupInfoStart();
						WriteSerialPortText(logDataStr);

						Module1.Sleep(10);
						logDataStr = m_LogfileSetupInfo.GetPTWSVerPollCommand();
						if(logDataStr != null)
						{
								WriteSerialPortText(logDataStr);
						}
				}
		}

		/// <summary>
		/// Writes nothing unless both version strings are present and the target log is open. The
		/// block goes only to the log named by logType.
		/// </summary>
		private void SaveSetupInfoToLogFiles(string ptwsStr, string sdkStr, LOG_FILE logType)
		{
			if((ptwsStr != null)&&(sdkStr != null))
			{
					string loggerMod; 
					string sdk = "Firmware-SDK ID:   " + sdkStr;
					string ptws = "Firmware-Jalvemex ID: " + ptwsStr;
					
					string LINE1 = "*********** Setup Info Block ************\r\n";
					string LINE2 = "*****************************************\r\n";
  					string appInfo = "PriraLor: " + m_AppNameVer + "\r\n";
					
					if(m_LoggerMode == true)
					{
						loggerMod = "Logger mode: ON";
					}
					else
					{
    						loggerMod = "Logger mode: OFF";
					}
					
					if(logType == LOG_FILE.NMEAMSG)
					{
							if(fileIo.IsMsgRecordFileOpened() == true)
							{
									fileIo.WriteMsgRecordLog(LINE1);
									fileIo.WriteMsgRecordLog(appInfo);
									fileIo.WriteMsgRecordLog("Log type: NMEA messages\r\n");
									fileIo.WriteMsgRecordLog(sdk);
									fileIo.WriteMsgRecordLog(ptws);
									fileIo.WriteMsgRecordLog(loggerMod +"\r\n");
									fileIo.WriteMsgRecordLog(LINE2);
							}
					}
					else if(logType == LOG_FILE.RAWDATA)
					{
							if(fileIo.IsRawDataRecordFileOpened() == true)
							{
									fileIo.WriteRawDataRecordLog(LINE1);
									fileIo.WriteRawDataRecordLog(appInfo);
									fileIo.WriteRawDataRecordLog("Log type: All serial data\r\n");
									fileIo.WriteRawDataRecordLog(sdk);
									fileIo.WriteRawDataRecordLog(ptws);
									fileIo.WriteRawDataRecordLog(loggerMod +"\r\n");
									fileIo.WriteRawDataRecordLog(LINE2);
							}
					}
			}
		}

		/// <summary>
		/// Resources are released only on the disposing path.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				ReleaseResources();
			}
		}

		/// <summary>
		/// Releases everything through Dispose(true) and tells the GC that finalization is not
		/// needed for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		}

}
