/*
 * Handles the main window's menu, toolbar, timer and connection events for a receiver monitor. On
 * connection, StartFeatures records the module type, starts the one-second GSV timer and loads the
 * command menus. Menu loading goes from LoadReceiverCmdsFeature through XMLBasicCmdsParserLoadMenu
 * to LoadXMLBasicCmdFile, which fills fixed command slots from XML files. The fields
 * m_ModuleSelType, m_ModSelOrDetected and m_ModNameSelOrDetected are set while commands load, and
 * are read again when the NMEA monitor opens later, so the module title appears even if that
 * window opens after detection. Other handlers open single-instance MDI child windows or control
 * playback and logging; most of them show errors in a message box instead of letting them
 * propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Xml;
using System.IO;


namespace PriraLor
{
	public partial class MainForm : Form
	{
		#region Constructor
		#endregion

		#region Event Handlers
		#region Help Menu Event Handlers

		void nMEAMonitorMenuItem_Click(object sender, EventArgs e)
		{
			// Creates the monitor window on first use; after that it only restores and activates
			// the existing one.
			LaunchNMEAMonitorWnd();
			
			return;
		}
		#endregion
		
		#region Main Form Event Handlers
		void MainForm_Load(object sender, EventArgs e)
		{
			try
			{
				CenterToScreen();	
				// m_EngPWLen takes the literal's length, 6, and the entry buffer starts empty, so
				// a later entry is compared against that many characters.
				String myPW = "ENG_PW";
				m_EngPWLen = myPW.Length;
				m_EEntryPW = "";
				m_EngConfigSecCount = 0; m_EngConfigEntryOn = false;
				m_One5thSecCount = 0;
				m_ClearAllDisplayPanels = false;
				m_ClearDispTimeoutCnt = 0;
				// At 200 ms per tick, OnTimer needs five ticks to count one second for the
				// engineering-entry window.
				TID_200MS_TIMEOUT.Interval = 200;
				TID_200MS_TIMEOUT.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Application Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
 		void MainForm_Shown(Object sender, EventArgs e)
		{
		}
		#endregion

		#region Serial Port Event Handlers
		private void commPortStripMenuItem_Click(object sender, System.EventArgs e)
		{

			// Stops auto-baud and the engineering file feature before the connection dialog opens,
			// so neither keeps running against the port being replaced.
			KillAutoBaudThread();
			AbortEngFilesEventFeature(null,null);

			if(dataSrc != null)
			{
				dataSrc.OpenConnectDlg();
				ResetNMEAMonTitleState();

				// Clears the module part of the title, because the new connection may have a
				// different module.
				m_ModSelectStr = "";
				UpdateMainFormTitle();
			}
			return;
		}
		void SetModuleTypeReady(string moduleType)
		{
			// Does nothing while the monitor window is closed; LaunchNMEAMonitorWnd calls this
			// again once the window exists. With primary name P and type T, both titles show
			// "[Module: P/T]".
			if(nmeaMonitorWnd != null)
			{
				string moduleName;
				string updModuleName = dataSrc.GetPrimaryModuleName(moduleType);
				if(m_ModuleSelType != MODULE_SEL_TYPE.MODULE_SEL_INVALID)
				{
					moduleName = "[Module: " + updModuleName + "/" + moduleType + "]";
					m_ModSelectStr = moduleName;
					SetMNMEAMonTitleState(moduleName);
					UpdateMainFormTitle();
				}
			}
		}
		void LoadReceiverCmdsFeature(DialogBoxEventArgs e)
		{
			// We need to load the matching PM command template
			if (e.StrStr.Equals("NON-SPECIFIC"))
			{
				ClearBasicCmdsMenu();
				ResetNMEAMonTitleState();
				m_ModSelectStr = "";
				UpdateMainFormTitle();
				m_ModNameSelOrDetected = "";
				SetModuleTypeReady("");
				
				m_ModSelOrDetected = false;
				UserCmdsLoad.Enabled = false;
			}
			else
			{
				// Auto-detect counting stays off while the menu for the module's standard rate is
				// loaded.
				m_NMEAParser32.SetAutoDetCount(false); // Let's disable auto det while we are loading commands using standard rate

				// The module is recorded as detected only when the basic-command load reports
				// success; the settings paths below are read in either case.
				if (XMLBasicCmdsParserLoadMenu(e))
				{
					string moduleType = e.StrStr;
					m_ModNameSelOrDetected = moduleType;
					m_ModSelOrDetected = true;
					SetModuleTypeReady(moduleType);
					PriraLorFuncs.InitToolHostCmdPerModule(this.m_ModuleSelType);
				}

				String sPathFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
				XmlDocument myConfigXmlFile = SettingConfig.GetXMLDocument(sPathFileName);
				if( myConfigXmlFile != null)
				{
					myConfigXmlFile.Load(sPathFileName);
					// Both path settings are read with "C:\\" passed as the third argument.
					m_DefaultUserPath = XMLConfig.ReadFromConfigFile(myConfigXmlFile,"DefaultUserPath", "C:\\");
					m_DefaultCmdsPath = XMLConfig.ReadFromConfigFile(myConfigXmlFile,"DefaultCmdsPath", "C:\\");
					SettingConfig.CloseXMLDocument(myConfigXmlFile);
				}

				UserCmdsLoad.Enabled = true;
			}
		}
		/// <summary>
		/// Handles a product choice from a dialog. The module type is always updated in the session
		/// and loop windows; the menus load only when e.Val is not CMD_ONLY_LOAD.
		/// </summary>
		void LoadReceiverCmdsMenu(Object sender, DialogBoxEventArgs e)
		{
			AbortEngFilesEventFeature(null,null);
			m_NMEAParser32.SetAutoDetCount(false); // Let's disable auto det while we are loading commands using standard rate
			// Need to adjust auto detect possibilities when a product has been selected
			if (sessionSelWnd != null)
			{
				sessionSelWnd.SetNewProductSel(e.StrStr);
			}

			String moduleType = e.StrStr;
			MODULE_SEL_TYPE modSelType = dataSrc.GetChipsetVendor(moduleType);
			this.m_ModuleSelType = modSelType;
			if(loopItWnd != null)
			{
				loopItWnd.UpdateModuleType(modSelType);
			}

			if (e.Val != (int)CmdLoadType.CMD_ONLY_LOAD)
			{
				LoadReceiverCmdsFeature(e);
			}
		}
		/// <summary>
		/// Runs when a serial connection starts. It sets the module type, starts the GSV timer,
		/// shows the port state and loads that module's commands at the standard rate.
		/// </summary>
		void StartFeatures(Object sender, SerialPortEventArgs e)
		{
			String portConfig = null;
			DialogBoxEventArgs defaultProductArgs = null;
			String moduleType = e.ModuleType;
			
			try
			{
				MODULE_SEL_TYPE modSelType = dataSrc.GetChipsetVendor(moduleType);
				m_ModuleSelType = modSelType;
				if(loopItWnd != null)
				{
					loopItWnd.UpdateResetTypePerModule(modSelType);
				}

				TID_GSV_TIMEOUT.Interval = 1000;
				TID_GSV_TIMEOUT.Start();

				// For example, port COM3 at 115200 gives the head string followed by "State:
				// Connected [COM3, Baud 115200]".
				portConfig = m_StatusBarHeadStr + "State: "    + "Connected ["  +
					e.PortName     + ", " + 
					"Baud "    + e.BaudRate  + 
					"]";
				mainWndStatusLabel.Text = portConfig;
				currentDataSrcState(DATA_SRC_TYPE.DATA_SRC_CONNECT, true);
				KeepSystemAwake(true);
				ReleaseAllViewPause();
				pauseContinueStripButton.Enabled = true;

				defaultProductArgs = new DialogBoxEventArgs(moduleType,(int)CmdLoadType.STD_RATE_ONLY);
				LoadReceiverCmdsFeature(defaultProductArgs);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Start Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);					
			}
			// These resets come after the try/catch, so TTFF, fix type and displays are cleared
			// even when the start steps failed.
			m_NewTTFFTime = 0.0;
			m_FixType = NMEA_GGA_FIXTYPE.FIXTYPE_INVALID;
			DataSrc.m_NMEAParser32.StopTTFFProc();
			ClearAllDisplays();
		}
		/// <summary>
		/// Loads user commands from the given file. Each top-level element that has children
		/// becomes one item: the text of its first child is the description and the text of its
		/// last child is the command, placed at indices 0, 1, 2 and so on.
		/// </summary>
		void XMLUserCmdsParserLoadMenu(String pathusercmds)
		{
			try
			{
				String myPathFile = pathusercmds;
			
				//Create an XML document object
				XmlDocument xmldoc = new XmlDocument();
				// With no resolver, the loader does not fetch external resources such as DTDs that
				// the file references.
				xmldoc.XmlResolver = null;

				if (File.Exists(myPathFile))
				{
					//Load the XML document
					xmldoc.Load(myPathFile);

					//Get the list of name nodes 
					XmlNodeList typeNodeList = xmldoc.DocumentElement.ChildNodes;

					int count = 0;
					//Loop through the nodes
					foreach(XmlNode typeNode in typeNodeList)
					{
						if (typeNode.HasChildNodes)
						{
							String desc = typeNode.FirstChild.ChildNodes[0].Value;
							String cmd = typeNode.LastChild.ChildNodes[0].Value;
							SetUserCmdItemByIndex(desc,cmd,count++);
						}
					}
				}
				else
				{
					MessageBox.Show("The file " + myPathFile + " was not found");
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Parser XML Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Fills basic-command slots from index indx upward using the file
		/// BasicCommands_&lt;key&gt;.xml in the "Basic Commands" directory. It returns the next
		/// free slot, or 0 when the file is missing or an error occurs. For example, with 20 slots,
		/// indx 0 and 12 entries, it returns 12.
		/// </summary>
		int LoadXMLBasicCmdFile(int indx, String sNameKey)
		{
			int NewCount = 0;
			try
			{
				String myDir = "Basic Commands";
				String Key;
				// The key "JF2" maps to the file name part "J-F2"; every other key is used
				// unchanged.
				if (sNameKey == "JF2")
				{
					Key = "J-F2";
				}
				else
				{
					Key = sNameKey;
				}
				String myRootPath = PriraLorFuncs.GetDirectoryPath(myDir);
				if (myRootPath != null)
				{
					String myPathFile = myRootPath + Path.DirectorySeparatorChar 
						+ "BasicCommands_" + Key + ".xml";
			
					//Create an XML document object
					XmlDocument xmldoc = new XmlDocument();
					xmldoc.XmlResolver = null;

					if (File.Exists(myPathFile))
					{
						//Load the XML document
						xmldoc.Load(myPathFile);

						//Get the list of name nodes 
						XmlNodeList typeNodeList = xmldoc.DocumentElement.ChildNodes;

						int count = indx;
						//Loop through the nodes
						foreach(XmlNode typeNode in typeNodeList)
						{
							// The slot list has a fixed size set elsewhere. Extra entries in the
							// file are ignored once every slot is filled.
							if (count >= m_BasicCmdItemList.Count)
							{
								break;
							}
							if (typeNode.HasChildNodes)
							{
								String desc = typeNode.FirstChild.ChildNodes[0].Value;
								String cmd = typeNode.LastChild.ChildNodes[0].Value;
								SetBasicCmdItemByIndex(desc,cmd,count++);
							}
						}
						NewCount = count;
					}
					else
					{
						// The not-found message appears only for a load that starts at slot 0, so
						// a fallback load into the remaining slots fails without a message.
						if (indx == 0)
						{
							MessageBox.Show("The file " + myPathFile + " was not found");
						}
					}
					
				}
				else
				{
					MessageBox.Show("The " + myDir + 
						" directory was not found");
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("LoadXMLBasicCmdFile Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return NewCount;
		}
		/// <summary>
		/// Clears the menu, then loads the vendor file chosen for the module type. If slots remain
		/// and the vendor key differs from the module type, it fills the rest from the file named
		/// after the module type. For example, with 20 slots and a vendor file of 12 entries, the
		/// second file fills from slot 12. It returns true whenever a key was found, even if no
		/// file loaded.
		/// </summary>
		Boolean XMLBasicCmdsParserLoadMenu(DialogBoxEventArgs e)
		{
			String key;
			String moduleType = e.StrStr;
			Boolean Success = false;
			try
			{
				ClearBasicCmdsMenu();
				key = dataSrc.GetChipsetVendorFileKey(moduleType);
				if (key != null)
				{
					int nextIndex = LoadXMLBasicCmdFile(0,key);
					// If not all of the available slots were loaded use the non-proprietary command description
					if (nextIndex < m_BasicCmdItemList.Count)
					{
						if (key != moduleType) // Value Different than initial key, need to load standard NMEA commands
						{
							LoadXMLBasicCmdFile(nextIndex, moduleType);
						}
					}
					Success = true;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Load Basic Commans Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return Success;
		}
		#endregion

		#region Timer Event Handlers
		/// <summary>
		/// Shared handler for both timers, told apart by comparing the sender with each timer.
		/// </summary>
		private void OnTimer(Object myObject, EventArgs myEventArgs)
		{
			try
			{
				if (myObject == TID_200MS_TIMEOUT)
				{
					// The counter runs 0 to 4, so it returns to 0 once every five 200 ms ticks,
					// once per second.
					if (++m_One5thSecCount >= 5) m_One5thSecCount = 0;
					if (m_EngConfigEntryOn && (m_One5thSecCount == 0))
					{
						// While entry is on, the second counter goes up once per second. Starting
						// from 0, it reaches 16 after 16 seconds, and the next second turns entry
						// off.
						if (m_EngConfigSecCount > 15)
						{
							 m_EngConfigEntryOn = false;
						}
						else
						{
							m_EngConfigSecCount++;
						}
					}
					// A delayed clear counts down in 200 ms ticks, so a count of 10 clears after 2
					// seconds. The displays clear only if the flag is still set when the count
					// reaches zero.
					if (m_ClearDispTimeoutCnt > 0)
					{
						if(--m_ClearDispTimeoutCnt == 0 && m_ClearAllDisplayPanels)
						{
							m_ClearAllDisplayPanels = false;
							ClearAllDisplays();
						}
					}
				}	
				else if (myObject == TID_GSV_TIMEOUT)
				{
					// Runs once a second, the interval StartFeatures sets.
					UpdateGSVTimeout();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("OnTimer Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return;
		}
		#endregion

		#region Aids Event Handlers
		private void AboutPriraLorCloseForm(Object myObject, EventArgs myEventArgs)
		{ 
			// Clears the reference only when the closing form has the expected type, so the next
			// launch creates a new window.
			if (myObject.GetType() == typeof(AboutPriraLorWnd))
			{
				aboutJalvemexWnd = null; 
			} 
		} 
		private void ProductSelCloseForm(Object myObject, EventArgs myEventArgs)
		{ 
			if (myObject.GetType() == typeof(ProductSelWnd))
			{
				productSelWnd = null; 
			} 
		} 
		#endregion

		#region Tool Bar Handers
		private void playContinueStripButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Toggles playback: PLAY stops the file, STOP resumes views and starts it. The
				// pause button is enabled and unchecked in both cases.
				switch (m_StopPlayState)
				{
					case STOP_PLAY_STATE.PLAY:
						dataSrc.StopPlayFile();
						m_StopPlayState = STOP_PLAY_STATE.STOP;
						break;

					case STOP_PLAY_STATE.STOP:
						if (dataSrc != null)
						{
							ReleaseAllViewPause();
							dataSrc.StartPlayFile();
							m_StopPlayState = STOP_PLAY_STATE.PLAY;
							PlayStopStripButton.Image = m_PlayStopBmp;
						}
						break;
				}
				pauseContinueStripButton.Enabled = true;
				pauseContinueStripButton.Checked = false;
			}
			catch(Exception ex)
			{
				MessageBox.Show("PlayBack Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return;
		}
		/// <summary>
		/// Hides, disables and resets every slot to "Undefined". The list keeps its size, which the
		/// loaders use as capacity, and slots a later load does not fill stay hidden.
		/// </summary>
		void ClearBasicCmdsMenu()
		{
			MenuNmeaCmdItem item;
			if((m_BasicCmdItemList != null) && m_BasicCmdItemList.Count > 0)
			{
				for(int i=0; i < m_BasicCmdItemList.Count; i++)
				{
					item = m_BasicCmdItemList[i];
					item.CmdDesc.Visible = false;
					item.CmdDesc.Enabled = false;
					item.CmdDesc.Text = "Undefined";
					item.CmdNmea.Enabled = false;
					item.CmdNmea.Text = "Undefined";
				}
			}
			return;
		}
		/// <summary>
		/// Same reset as ClearBasicCmdsMenu, applied to the user command slots.
		/// </summary>
		void ClearUserCmdsMenu()
		{
			MenuNmeaCmdItem item;
			if((m_UserCmdItemList != null) && m_UserCmdItemList.Count > 0)
			{
				for(int i=0; i < m_UserCmdItemList.Count; i++)
				{
					item = m_UserCmdItemList[i];
					item.CmdDesc.Visible = false;
					item.CmdDesc.Enabled = false;
					item.CmdDesc.Text = "Undefined";
					item.CmdNmea.Enabled = false;
					item.CmdNmea.Text = "Undefined";
				}
			}
		}
		private void rewindStripButton_Click(object sender, System.EventArgs e)
		{
			Fio m_fileIo;
			Image tmpPlayStopBmp;
			if (dataSrc != null)
			{
				m_fileIo = dataSrc.fileIo;
				if (m_fileIo != null)
				{
					m_fileIo.RewindReplayFile();
				}
				
				ReleaseAllViewPause();
				pauseContinueStripButton.Checked = false;
				rewindStripButton.Enabled = true;
				// Setting STOP means the next play click restarts the rewound file, and the button
				// shows the playback image again.
				m_StopPlayState = STOP_PLAY_STATE.STOP;
				tmpPlayStopBmp = m_PlaybackBmp;
				if (tmpPlayStopBmp != null)
				{
					PlayStopStripButton.Image = tmpPlayStopBmp;
				}
			}
			return;
		}
		/// <summary>
		/// Closes the message and raw-data record files. For each log with a non-empty file name it
		/// builds a "Closed" status string, refreshes the title only if one was open, and then
		/// reports LOG_STOP with NO_ERROR to SetLoggerMode.
		/// </summary>
		void stopLogFileFeature()
		{
			Boolean wasOpen = false;
			IntTypeEventArgs result = null;
			try
			{
				if (dataSrc != null)
				{
					wasOpen = false;
					dataSrc.CloseMsgRecordFile();
					dataSrc.CloseRawDataRecordFile();
					logFileRecordSet(true);
					if (m_LogEngSatsInfoFileName.Length > 0)
					{
						m_LogEngSatsInfoStatusStr = "[Log EngSatsInfo file Closed: " + 
							m_LogEngSatsInfoFileName + "]";
						wasOpen = true;
					}
					if (m_LogMsgFileName.Length > 0)
					{
						m_LogMsgStatusStr = "[Log File Closed: " + 
							m_LogMsgFileName + "]";
						wasOpen = true;
					}
					if (m_LogRawDataFileName.Length > 0)
					{
						m_LogRawDataStatusStr = "[Log Comport Data Closed: "
							+ m_LogRawDataFileName + "]";
						wasOpen = true;
					}
					if(wasOpen)
					{
						UpdateMainFormTitle();
					}
					logFileRecordStripButton.BackColor = StdLogModeColor;
					result = new IntTypeEventArgs((int)RAW_LOG_CMD.LOG_STOP,
						(int)RAW_LOG_RESP.NO_ERROR);
					this.SetLoggerMode(this,result);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Stop Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);					
			}
		}
		private void pauseContinueFeature()
		{
			try
			{
				// Pausing stops the GSV timer, so the stale-data counters in UpdateGSVTimeout do
				// not advance and clear satellite data while the views are frozen.
				if(isPaused == false)
				{
					isPaused = true;
					pauseContinueStripButton.Checked = true;
					TID_GSV_TIMEOUT.Stop();
				}
				else
				{
					pauseContinueStripButton.Checked = false;
					TID_GSV_TIMEOUT.Start();
					ReleaseAllViewPause();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Pause/Continue Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void pauseContinueStripButton_Click(object sender, System.EventArgs e)
		{
			pauseContinueFeature();
			
			return;
		}
		#endregion

		#region Window Launch Event Handers
		/// <summary>
		/// Opens the monitor as a single MDI child. Its close event goes to CloseForm and its
		/// copy-to-filter delegate is assigned directly, replacing any earlier one.
		/// </summary>
		private void LaunchNMEAMonitorWnd()
		{
			try
			{
				if (nmeaMonitorWnd == null)
				{
					nmeaMonitorWnd = new NMEAMonitorWnd(this);
					nmeaMonitorWnd.MdiParent = this;
					nmeaMonitorWnd.NMEAMonitorClosingEvent += 
						new NMEAMonitorWnd.NMEAMonitorClosingEvHandler(CloseForm);
					nmeaMonitorWnd.CopyMsgToCustomFilterEvent = 
						new NMEAMonitorWnd.CopyMsgToCustomFilterHandler(CopyMsgToCustomFilter);
					nmeaMonitorWnd.Show();
					// The '1' marks this window as open in the shared status array.
					WindowOpenStatus[(int)WND_OPEN_STS_ID.NMEA_Monitor] = (byte)'1';
					m_NmeaMonWndBackColor = nmeaMonitorWnd.BackColor;
					// SetModuleTypeReady did nothing while the window was closed, so a module
					// found earlier is applied here.
					if (m_ModSelOrDetected)
					{
						SetModuleTypeReady(this.m_ModNameSelOrDetected);
						PriraLorFuncs.InitToolHostCmdPerModule(this.m_ModuleSelType);
					}
				}
				else
				{
					if (nmeaMonitorWnd.WindowState == FormWindowState.Minimized)
						 nmeaMonitorWnd.WindowState = FormWindowState.Normal;
					nmeaMonitorWnd.Activate();
				}					
			}
			catch(Exception ex)
			{
				MessageBox.Show("NMEA Error:\n" + ex.Message, "Error", 
	                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Opens the status panel as a single MDI child and registers the GGA, GSA, GSV and RMC
		/// sources it draws from.
		/// </summary>
		private void LaunchPanelStatusWnd()
		{
			try
			{
				if (panelStatusWnd == null)
				{
					panelStatusWnd = new PanelStatusWnd(m_NMEAParser32);
					panelStatusWnd.MdiParent = this;
					panelStatusWnd.PanelStatusClosingEvent +=
						new PanelStatusWnd.PanelStatusClosingEvHandler(CloseForm);
					panelStatusWnd.Show();
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_RMC);
					WindowOpenStatus[(int)WND_OPEN_STS_ID.Panel_Status] = (byte)'1';
				}
				else
				{
					if (panelStatusWnd.WindowState == FormWindowState.Minimized)
						panelStatusWnd.WindowState = FormWindowState.Normal;
					panelStatusWnd.Activate();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Snapshot State Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void panelStatusMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchPanelStatusWnd();
			return;
		}
		/// <summary>
		/// Opens the signal window, registers GSA and GSV, then clears all GSV satellite data
		/// through the parser delegate so the window does not start with old satellites.
		/// </summary>
		private void LaunchSignalQualityWnd()
		{
			try
			{
				if (signalQualityWnd == null)
				{
					signalQualityWnd = new SignalQuality(m_NMEAParser32);
					signalQualityWnd.MdiParent = this;
					signalQualityWnd.SignalQualityClosingEvent += 
						new SignalQuality.SignalQualityClosingEvHandler(CloseForm);
					signalQualityWnd.Show();
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
					WindowOpenStatus[(int)WND_OPEN_STS_ID.Signal_Quality] = (byte)'1';
					signalQualityWnd.ClearGSVSatInfoDataEvent = 
						new SignalQuality.ClearGSVSatInfoEventHandler(m_NMEAParser32.ClearGSVSatInfoData);
					IntTypeEventArgs args = new IntTypeEventArgs((int)gsv_sat_key_type.CLEAR_SAT_GSV_DATA, 0);
					signalQualityWnd.ClearGSVSatInfoDataEvent(this,args);
				}
				else
				{
					if (signalQualityWnd.WindowState == FormWindowState.Minimized)
						signalQualityWnd.WindowState = FormWindowState.Normal;
					signalQualityWnd.Activate();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Signal Quality Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void signalQualityMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchSignalQualityWnd();
			return;
		}
		/// <summary>
		/// Opens the sky-plot window as a single MDI child; it needs only GSV updates and shares
		/// the parser's clear-data delegate.
		/// </summary>
		private void LaunchAzimuthElevationWnd()
		{
			try
			{
				if (azimuthElevation == null)
				{
					azimuthElevation = new AzimuthElevation(m_NMEAParser32);
					azimuthElevation.MdiParent = this;
					azimuthElevation.AzimuthElevationClosingEvent +=
						new AzimuthElevation.AzimuthElevationClosingEvHandler(CloseForm);
					azimuthElevation.ClearGSVSatInfoDataEvent = 
						new AzimuthElevation.ClearGSVSatInfoEventHandler(m_NMEAParser32.ClearGSVSatInfoData);
					azimuthElevation.Show();
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
					WindowOpenStatus[(int)WND_OPEN_STS_ID.Azimuth_Elevation] = (byte)'1';
				}
				else
				{
					if (azimuthElevation.WindowState == FormWindowState.Minimized)
						azimuthElevation.WindowState = FormWindowState.Normal;
					azimuthElevation.Activate();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Azimuth Elevation Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void AzimuthElevationMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchAzimuthElevationWnd();
		}
		/// <summary>
		/// Starts playback only if a replay file is open, using elapse as the replay speed.
		/// Otherwise it leaves state and buttons unchanged.
		/// </summary>
		private void playBackFeature(int elapse)
		{
			try
			{
				if (dataSrc.IsReplayFileOpened())
				{
					dataSrc.SetReplaySpeed(elapse);
					dataSrc.StartPlayFile();
					m_StopPlayState = STOP_PLAY_STATE.PLAY;
					pauseContinueStripButton.Enabled = true;
					rewindStripButton.Enabled = true;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("PlayBack Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Stops through the file object directly; the state becomes STOP even when no file object
		/// exists.
		/// </summary>
		private void StopMenuItem_Click(object sender, System.EventArgs e)
		{
			Fio fio = dataSrc.fileIo;
			if (fio != null)
			{
				fio.StopPlayFile();
			}
			m_StopPlayState = STOP_PLAY_STATE.STOP;
		}
		#endregion

		#region Support Functions
		/// <summary>
		/// Clears a constellation's satellite view when its GSV sentences stop while RMC still
		/// arrives. Each tick, if the RMC count changed, each GSV count (GP, GL, GA) is compared
		/// with the last tick. Five unchanged ticks in a row trigger the clear and reset that
		/// counter, and any new sentence also resets it. For example, a GL count stuck at 40 clears
		/// GL data on the fifth tick.
		/// </summary>
		void UpdateGSVTimeout()
		{
			NP_DATA_GSV data2, data3, data4;
			NP_DATA_RMC data5;
			try
			{
				data5 = new NP_DATA_RMC();
				m_NMEAParser32.GetGPRMCData(out data5);
				// When no new RMC arrives, the GSV counters neither advance nor clear, so a stream
				// that stops entirely leaves the views alone.
				if(Module1.uOldRMCRxCount != data5.uRxCount)
				{
					data2 = new NP_DATA_GSV();
					data3 = new NP_DATA_GSV();
					data4 = new NP_DATA_GSV();
					m_NMEAParser32.GetGPGSVData(out data2);
					m_NMEAParser32.GetGLGSVData(out data3);
					m_NMEAParser32.GetGAGSVData(out data4);
					IntTypeEventArgs args2, args3, args4;
					if (m_uOldGLGSVRxCount == data3.uRxCount)
					{
						if(++m_uGLGSVRxTimeout >= 5)
						{
							m_uGLGSVRxTimeout=0;
							if (signalQualityWnd != null)
							{
								args4 = new IntTypeEventArgs
									((int)gsv_sat_key_type.CLEAR_SAT_GLGSV_DATA, 0);
								signalQualityWnd.ClearGSVSatInfoDataEvent(this,args4);
							}
						}
					}
					else
					{
						m_uGLGSVRxTimeout=0;
					}
					m_uOldGLGSVRxCount=data3.uRxCount;
					if (m_uOldGAGSVRxCount == data4.uRxCount)
					{
						if(++m_uGAGSVRxTimeout >= 5)
						{
							m_uGAGSVRxTimeout=0;
							if (signalQualityWnd != null)
							{
								args3 = new IntTypeEventArgs
									((int)gsv_sat_key_type.CLEAR_SAT_GAGSV_DATA, 0);
								signalQualityWnd.ClearGSVSatInfoDataEvent(this,args3);
							}	
						}
					}
					else
					{
						m_uGAGSVRxTimeout=0;
					}
					m_uOldGAGSVRxCount=data4.uRxCount;
					if (m_uOldGPGSVRxCount == data2.uRxCount)
					{
						if(++m_uGPGSVRxTimeout >= 5)
						{
							m_uGPGSVRxTimeout=0;
							if (signalQualityWnd != null)
							{
								args2 = new IntTypeEventArgs
									((int)gsv_sat_key_type.CLEAR_SAT_GPGSV_DATA, 0);
								signalQualityWnd.ClearGSVSatInfoDataEvent(this,args2);
							}
						}
					}
					else
					{
						m_uGPGSVRxTimeout=0;
					}
					m_uOldGPGSVRxCount=data2.uRxCount;
				}
				// Stored on every tick, including ticks where RMC did not change.
				Module1.uOldRMCRxCount = data5.uRxCount;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Update GSV Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Opens the scatter plot with the current reference latitude, longitude and default flag.
		/// It wires reference-setting and map-launch events and registers GGA and GSA updates.
		/// </summary>
		private void LaunchScatterPlotWnd()
		{
			try
			{
				if (scatterPlot == null)
				{
					scatterPlot = new ScatterPlot(m_NMEAParser32, 
						m_RefLat, m_RefLon, m_RefAsDef);
					scatterPlot.MdiParent = this;
					scatterPlot.ScatterPlotClosingEvent += 
						new ScatterPlot.ScatterPlotClosingEvHandler(CloseForm);
					scatterPlot.SetCurrPosAsRefEvent +=
						new ScatterPlot.SetCurrPosAsRefEvHandler(SeCurrPosAsReference);
					scatterPlot.LaunchMapwithInitEvent +=
						new ScatterPlot.LaunchMapwithInitHandler(LaunchMapwithInitPos);
					scatterPlot.Show();
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
					dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
					WindowOpenStatus[(int)WND_OPEN_STS_ID.Scatter_Plot] = (byte)'1';
				}
				else
				{
					if (scatterPlot.WindowState == FormWindowState.Minimized)
						scatterPlot.WindowState = FormWindowState.Normal;
					scatterPlot.Activate();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Scatter Plot Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void ScatterPlotMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchScatterPlotWnd();
		}

		private void OnSendCmdButton(String sCommand)
		{
			try
			{
				// A null command is ignored. Otherwise the command is sent, and then the same
				// string is passed on so views can be cleared if it restarts the module.
				if (sCommand != null)
				{
					String resultStr = BuildCmdAndSend(sCommand,false);
					RestartModuleClearViewPlots(sCommand);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Send Command Error:\n" + ex.Message, "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return;
		}
		#endregion

		#region Built in Tests
		private void coldStripLabel_Click(object sender, System.EventArgs e)
		{
			// Runs the cold-start test with both flags set; the warm and hot handlers below differ
			// only in the mode.
			PerformBuiltInTests(BUILT_IN_TEST_MODE.COLD_START_BIT,true,true);
		}
		private void warmStripLabel_Click(object sender, System.EventArgs e)
		{
			PerformBuiltInTests(BUILT_IN_TEST_MODE.WARM_START_BIT,true,true);
		}
		private void hotStripLabel_Click(object sender, System.EventArgs e)
		{
			PerformBuiltInTests(BUILT_IN_TEST_MODE.HOT_START_BIT,true,true);
		}
		void SendTestCommand(Object sender, SendTestCmdEventArgs e)
		{
			// Resets the TTFF time and fix type before the test, so the measurement starts fresh;
			// the mode and flags come from the event.
			m_NewTTFFTime = 0.0;
			m_FixType = NMEA_GGA_FIXTYPE.FIXTYPE_INVALID;
			PerformBuiltInTests(e.TestType,e.UpdateHist,e.ArmTime);
		}
		#endregion
		#endregion
	}
}
