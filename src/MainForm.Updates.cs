/*
 * Routes parsed receiver events to whichever MDI child windows are open, and runs the toolbar and
 * menu handlers that switch between a live serial source, file replay and logging.
 * UpdateAllWindows and UpdateAllWindowsByPropNMEA take an event id, check pause and logger mode,
 * and pass the shared parser or the DataSrc decoders to each open view. The window launchers
 * create a child only if its field is null, hook its closing event to CloseForm, and otherwise
 * restore and activate the existing one. Several handlers persist choices by loading the SETTINGS
 * XML file, writing one key, saving and closing it. The title bar is rebuilt from a set of status
 * strings that ResetMainFormTitle clears and UpdateMainFormTitle joins.
 */
using System;
using System.IO.Ports;
using System.IO;
using System.Xml;
using System.Drawing; //(?color)
using System.Windows.Forms;
using System.Data; //(?DataView) 
using System.Collections.Generic; //(?List )
using System.Runtime.Serialization;  //(?SerializationInfo)


namespace PriraLor {
public partial class
 MainForm : Form
{

   public void UpdateAllWindows(IntTypeEventArgs e)
   {
      // Each gate is computed once per event, so a window opened or closed during the switch does
      // not change which views this call updates.
      bool sigQualityWndIsOpen = signalQualityWnd != null;
      bool scatterPlotIsOpen = scatterPlot != null;
      // In logger mode the panel status, azimuth/elevation, overview and plot windows are skipped,
      // while signal quality and the scatter plot still update because their gates ignore
      // m_LoggerMode.
      bool panelStatusWndIsOpen = (m_LoggerMode == false) && (panelStatusWnd != null);
      bool azimuthElevationIsOpen = (m_LoggerMode == false) && (azimuthElevation != null);
      bool dataOverviewWndIsOpen = (m_LoggerMode == false) && (dataOverviewWnd != null);
      bool dataPlotsIsOpen = (m_LoggerMode == false) && (dataPlots != null);

      // While paused the event is dropped entirely; nothing queues it for later, so views resume
      // from the next message after unpausing.
      if (!isPaused) {
         // Param1 holds the NMEA message id; any id not listed below reaches the default case and
         // updates nothing.
         switch ((NMEA_MESSAGE_ID)e.Param1) {
            case NMEA_MESSAGE_ID.ID_GPGGA:
            case NMEA_MESSAGE_ID.ID_GNGGA:
              {
               if (panelStatusWndIsOpen) {
                  // The parser is passed by ref together with the current TTFF and fix type, which
                  // SetPosFixTTFF sets and replay and restart handling reset to 0 and
                  // FIXTYPE_INVALID.
                  panelStatusWnd.UpdatePanelStatus(ref m_NMEAParser32, m_NewTTFFTime, m_FixType);
               }
               if (scatterPlotIsOpen) {
                  scatterPlot.UpdateScatterPlot(ref m_NMEAParser32);
               }
               if (dataOverviewWndIsOpen) {
                  dataOverviewWnd.UpdateDataOverview(ref m_NMEAParser32);
               }
               if (dataPlotsIsOpen) {
                  dataPlots.UpdateDataPlots_Vs_Data(ref m_NMEAParser32);
               }
               break;
               }

            // GSA sentences from every constellation share one branch, so a talker prefix change
            // does not change which windows refresh.
            case NMEA_MESSAGE_ID.ID_GPGSA:
            case NMEA_MESSAGE_ID.ID_GLGSA:
            case NMEA_MESSAGE_ID.ID_GAGSA:
            case NMEA_MESSAGE_ID.ID_GNGSA:
            case NMEA_MESSAGE_ID.ID_BDGSA:
               {
               if (panelStatusWndIsOpen) {
                  panelStatusWnd.UpdatePanelStatus(ref m_NMEAParser32, m_NewTTFFTime, m_FixType);
               }
               if (sigQualityWndIsOpen) {
                  signalQualityWnd.UpdateSignalQuality(ref m_NMEAParser32);
               }
               if (scatterPlotIsOpen) {
                   scatterPlot.UpdateScatterPlot(ref m_NMEAParser32);
               }
               if (dataOverviewWndIsOpen) {
                  dataOverviewWnd.UpdateDataOverview(ref m_NMEAParser32);
               }
               if (dataPlotsIsOpen) {
                  dataPlots.UpdateDataPlots_Vs_Data(ref m_NMEAParser32);
               }
               break;
               }

            case NMEA_MESSAGE_ID.ID_GPGSV:
            case NMEA_MESSAGE_ID.ID_GLGSV:
            case NMEA_MESSAGE_ID.ID_GAGSV:
            case NMEA_MESSAGE_ID.ID_BDGSV:
            case NMEA_MESSAGE_ID.ID_GBGSV:
            case NMEA_MESSAGE_ID.ID_QZGSV:
               {
                // Update the info panel window (TTFF + fix type + gsa stats)
                if (panelStatusWndIsOpen) {
                   // GSV is the only group that refreshes the azimuth/elevation view, and it
                   // leaves the scatter plot and data plots untouched.
                   panelStatusWnd.UpdatePanelStatus(ref m_NMEAParser32, m_NewTTFFTime, m_FixType); 
                }
                if (sigQualityWndIsOpen) {
                   signalQualityWnd.UpdateSignalQuality(ref m_NMEAParser32);
                }
                if (azimuthElevationIsOpen) {
                   azimuthElevation.UpdateAzimuthElevation(ref m_NMEAParser32);
                }
                // Update the overview window (gsv stats only)
                if (dataOverviewWndIsOpen) {
                   dataOverviewWnd.UpdateDataOverview(ref m_NMEAParser32);
                }
                break; 
                }

            case NMEA_MESSAGE_ID.ID_GPRMC:
            case NMEA_MESSAGE_ID.ID_GNRMC:
               {
                // RMC refreshes only the status panel and the overview; the plots update on GGA
                // and GSA.
                if (panelStatusWndIsOpen) {
                   panelStatusWnd.UpdatePanelStatus(ref m_NMEAParser32, m_NewTTFFTime, m_FixType);
                }
                if (dataOverviewWndIsOpen) {
                   dataOverviewWnd.UpdateDataOverview(ref m_NMEAParser32);
                }
                break; 
               }

            default:
               break;
         }
      }
   }

  public void UpdateAllWindowsByPropNMEA(IntTypeEventArgs e)
  {
      // The two DR control windows ignore logger mode; the gyro, setup and IMU data views are
      // suppressed in it.
      bool stmDRControlWnd_IsOpen = stmDRControlWnd != null;
      bool moDRControlWnd_IsOpen = moDRControlWnd != null;
      bool stmDRGyroDataViw_IsOpen = (m_LoggerMode == false) && (stmDRGyroDataView != null);
      bool moDRSetupWnd_IsOpen = (m_LoggerMode == false) && (moDRSetupWnd != null);
      bool moDRImu1TDataView_IsOpen = (m_LoggerMode == false) && (moDRImu1TDataView != null);
      bool moDRImuRawDataView_IsOpen = (m_LoggerMode == false) && (moDRImuRawDataView != null);

      if (!isPaused) {
         // The event id is offset by 20 before the cast, so a Param1 of 20 maps to the enum member
         // with underlying value 0 and a Param1 of 25 to value 5. There is no default case, so an
         // unmatched value does nothing.
         switch ((ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID)(e.Param1 - 20)) {
            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_DRSTATE:
               {
                  if (stmDRControlWnd_IsOpen) {
                     // STM events read from the static DataSrc.m_NMEAStm decoder rather than from
                     // the shared GGA/GSA parser.
                     stmDRControlWnd.UpdateSTMDRState(DataSrc.m_NMEAStm);
                  }
                  break;
               }
            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_DRSTEP:
               {
                  if (stmDRControlWnd_IsOpen) {
                     stmDRControlWnd.UpdateSTMDRStep(DataSrc.m_NMEAStm);
                  }
                  break;
               }

            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_3DGYRO:
               {
                  if (stmDRControlWnd_IsOpen) {
                     // A 3D gyro event refreshes the control window's calibration display and also
                     // drives both the gyro and odometer panels of the gyro data view.
                     stmDRControlWnd.UpdateSTMDRCal(DataSrc.m_NMEAStm);
                  }
                  if (stmDRGyroDataViw_IsOpen) {
                     stmDRGyroDataView.UpdateSTM3DGyro(DataSrc.m_NMEAStm);
                     stmDRGyroDataView.UpdateSTMOdoData(DataSrc.m_NMEAStm);
                  }
                  break;
               }
            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_3DACC:
               {
                  if (stmDRGyroDataViw_IsOpen) {
                     stmDRGyroDataView.UpdateSTM3DAcc(DataSrc.m_NMEAStm);
                  }
                  break;
               }
            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_STM_DRCAL_CLEAR:
               {
                  if (stmDRControlWnd_IsOpen) {
                     // Clearing calibration reuses UpdateSTMDRCal, so the control window redraws
                     // from whatever calibration state the decoder now holds.
                     stmDRControlWnd.UpdateSTMDRCal(DataSrc.m_NMEAStm);
                  }
                  break;
               }

//----------------------------------------- Jalvemex
            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_MO_IMURAW:
               {
                  if (moDRImuRawDataView_IsOpen) {
                     // The raw IMU event goes to both the raw data view and the setup window, each
                     // behind its own gate.
                     moDRImuRawDataView.UpdateMOImuRaw(DataSrc.m_NMEAJalvemex);
                  }
                  if (moDRSetupWnd_IsOpen) {
                     moDRSetupWnd.UpdateMOImuRaw(DataSrc.m_NMEAJalvemex);
                  }
                  break;
               }
            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_MO_BAROMETER:
               {
                  if (moDRImuRawDataView_IsOpen) {
                     moDRImuRawDataView.UpdateBaroRaw(DataSrc.m_NMEAJalvemex);
                  }
                  break;
               }

            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_MO_DRSTATE:
               {
                  if (moDRControlWnd_IsOpen) {
                     // The MO state and IMU1T updates receive both the DataSrc.m_NMEAJalvemex
                     // decoder and the standard parser, so these views can combine proprietary and
                     // standard fields.
                     moDRControlWnd.UpdateMODRState(DataSrc.m_NMEAJalvemex, m_NMEAParser32);
                  }
                  break;
               }
            case ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID.FW_UE_MO_IMU1T:
               {
                  if (moDRControlWnd_IsOpen) {
                     moDRControlWnd.UpdateMOImu1T(DataSrc.m_NMEAJalvemex, m_NMEAParser32);
                  }
                  if (moDRImu1TDataView_IsOpen) {
                     moDRImu1TDataView.UpdateMOImu1T(DataSrc.m_NMEAJalvemex, m_NMEAParser32);
                  }
                  break;
               }
         }
      }
   }

   // Called when we receive a request to write to the NMEA monitor editbox. This event is sent by
   // another window (probably a ToolWindow).
   public void WriteRcTBoxRx(StringTypeEventArgs e)
   {
      // Text is written in blue and tagged as received data; while paused or with the monitor
      // closed the text is discarded.
      if (!isPaused && nmeaMonitorWnd != null) {
         nmeaMonitorWnd.WriteRcTBoxRx(e.StrStr, Color.Blue, DATA_DIRECTION.DIR_RX);
      }
      
   }

   // Called when we receive a request to write to the custom message editbox. This event is sent by
   // another window (probably a ToolWindow).
   public void WriteRcTBoxCustom(StringTypeEventArgs e)
   {
      // Same pause and null gate as the NMEA monitor; the text is dropped rather than buffered.
      if (!isPaused && customMonitorWnd != null) {
         customMonitorWnd.WriteRcTBoxCustom(e.StrStr, Color.Blue);
      }
   }

   // Called when we receive a request to write back to the main window
   public void SetAutoModuleDet(DialogBoxEventArgs e)
   {
      // The chosen module string is saved under "Last JalvemexModule" so it is available after
      // restart.
      XmlDocument xmlDoc;

      string configFilePathAndName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
      xmlDoc = SettingConfig.GetXMLDocument(configFilePathAndName);

      if (xmlDoc != null) {
         // The document is reloaded from disk before writing, so keys saved elsewhere since
         // GetXMLDocument are kept when the file is saved back.
         xmlDoc.Load(configFilePathAndName);
         XMLConfig.WriteToConfigFile(xmlDoc, "Last JalvemexModule", e.StrStr);
         xmlDoc.Save(configFilePathAndName);
         SettingConfig.CloseXMLDocument(xmlDoc);
      }
      // This runs even when the settings document could not be opened, so the receiver command
      // feature loads whether or not the choice was persisted.
      LoadReceiverCmdsFeature(e);
   }

   /// <summary>
   /// Sets toolbar and menu enabled states for a data source; set true means the source has just
   /// become active, false that it has ended. Connect and replay are mutually exclusive: starting
   /// either source disables the other's entry points.
   /// </summary>
   private void currentDataSrcState(DATA_SRC_TYPE type, bool set) {
      if (type == DATA_SRC_TYPE.DATASRC_FILE) {
         if (set) {
            connectToGPSStripButton.Enabled = false;
            commPortStripMenuItem.Enabled = false;
            disconnectFromGPSStripButton.Enabled = true;
            disconnectStripMenuItem.Enabled = true;
            // During replay rewind and play/stop are enabled, while the connect and replay-open
            // entries are off until the file is closed.
            rewindStripButton.Enabled = true;
            PlayStopStripButton.Enabled = true;
            replayFileStripButton.Enabled = false;
            replayFileStripMenuItem.Enabled = false;
         }
         else {
            connectToGPSStripButton.Enabled = true;
            commPortStripMenuItem.Enabled = true;
            replayFileStripButton.Enabled = true;
            replayFileStripMenuItem.Enabled = true;
            disconnectFromGPSStripButton.Enabled = true;
            disconnectStripMenuItem.Enabled = true;
         }
      } // if (type == DATA_SRC_TYPE.DATASRC_FILE) {
      else if (type == DATA_SRC_TYPE.DATASRC_COM) {
         // A live COM session disables replay, rewind and play/stop and enables pause/continue.
         if (set) {
            connectToGPSStripButton.Enabled = false;
            commPortStripMenuItem.Enabled = false;
            replayFileStripButton.Enabled = false;
            replayFileStripMenuItem.Enabled = false;
            PlayStopStripButton.Enabled = false;
            rewindStripButton.Enabled = false;
            disconnectFromGPSStripButton.Enabled = true;
            disconnectStripMenuItem.Enabled = true;
            pauseContinueStripButton.Enabled = true;
         }
         else {
            connectToGPSStripButton.Enabled = true;
            commPortStripMenuItem.Enabled = true; 
            // Leaving COM mode disables disconnect and re-enables play/stop and rewind; leaving
            // file mode keeps disconnect enabled.
            disconnectFromGPSStripButton.Enabled = false; 
            disconnectStripMenuItem.Enabled = false;
            PlayStopStripButton.Enabled = true;
            rewindStripButton.Enabled = true;
         }
      }
   }

   /// <summary>
   /// The record controls take the value of set and the close and stop controls its opposite, so
   /// for example set true enables record and disables stop and close.
   /// </summary>
   private void logFileRecordSet(bool set) {
      logFileRecordStripButton.Enabled = set;
      logFileRecordStripMenuItem.Enabled = set;
      fileCloseStripMenuItem.Enabled = !set; 
      logFileStopStripButton.Enabled = !set;
   }

   private void fileCloseStripMenuItem_Click(object sender, EventArgs e)
   {
       // The menu close item and the stop toolbar button share stopLogFileFeature, so both end
       // logging the same way.
       stopLogFileFeature();              
   }
   private void replayFileStripButton_Click(object sender, EventArgs e)
   {
      try {
         // The title is reset before the file dialog, so the status segments are cleared even if
         // the user cancels and OpenReplayFile returns null.
         ResetMainFormTitle();
         if (dataSrc != null) {
            string replayFile = dataSrc.OpenReplayFile(m_DefaultUserPath);
            m_ReplayFileName = replayFile;
            if (replayFile != null) {
               // Running engineering-file logging is aborted before the source switches to the
               // replay file.
               AbortEngFilesEventFeature(null, null);
               currentDataSrcState(DATA_SRC_TYPE.DATASRC_FILE, true);
               // Views paused earlier are released and the pause button unchecked so replayed data
               // reaches every window.
               ReleaseAllViewPause();
               pauseContinueStripButton.Checked = false;
               // Replay starts at a 1000 ms interval and waits in stopPlayWaitingPlay, so nothing
               // is read until play is pressed.
               m_ReplayIntvInMs = 1000;
               m_StopPlayState = STOP_PLAY_STATE.stopPlayWaitingPlay;

               // The replay file's folder becomes the default user path and is saved under
               // "DefaultUserPath", so the next file dialog starts there.
               m_DefaultUserPath = PriraLorFuncs.ExtractPathFromName(m_ReplayFileName);

               XmlDocument xmlDoc;
               string configFilePathAndName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
               xmlDoc = SettingConfig.GetXMLDocument(configFilePathAndName);
               if (xmlDoc != null) {
                  xmlDoc.Load(configFilePathAndName);
                  XMLConfig.WriteToConfigFile(xmlDoc, "DefaultUserPath", m_DefaultUserPath);
                  xmlDoc.Save(configFilePathAndName);
                  SettingConfig.CloseXMLDocument(xmlDoc);
               }

               // The module segment is cleared and the replay segment set; UpdateMainFormTitle
               // then shows only the application title plus the replay file name and any other
               // non-empty segments.
               m_ModSelectStr = "";
               m_ReplayStatusStr = "[Replay File Open: " + m_ReplayFileName + "]";
               UpdateMainFormTitle();
               ResetNMEAMonTitleState();
               // TTFF and fix type are reset so the status panel does not show values from the
               // earlier source while the file plays.
               m_NewTTFFTime = 0;
               m_FixType = NMEA_GGA_FIXTYPE.FIXTYPE_INVALID; 

               ClearAllDisplays();
            } // if (replayFile != null) {
         } // if (dataSrc != null) { 
      } catch (Exception ex) {
         MessageBox.Show("replayFileStripButton_Click Error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }

   private void logFileStopStripButton_Click(object sender, EventArgs e)
   {
       stopLogFileFeature();              
   }
   private bool IsComPortOpen()
   {
      // dataSrc must be non-null here; a missing serialIO object counts as a closed port and
      // returns false.
      SerialIO serialIoInst = dataSrc.serialIO;
      bool retVal = false;
      if (serialIoInst != null) {
         retVal = serialIoInst.IsSerialPortOpen();
      }
      return (retVal);
   }

   private void LaunchCustomMonitorWnd()
   {
      try {
         // The window is created only once; later calls restore it from minimized and bring it to
         // the front instead of opening a second copy.
         if (customMonitorWnd == null) {
            customMonitorWnd = new CustomMonitorWnd(this);
            customMonitorWnd.MdiParent = this;
            customMonitorWnd.CustomMonitorClosingEvent += CloseForm;
            customMonitorWnd.Show();
            // The character '1' marks this window as open in WindowOpenStatus, indexed by its
            // WND_OPEN_STS_ID slot.
            WindowOpenStatus[(int)WND_OPEN_STS_ID.Custom_Monitor] = (byte)'1';
         }
         else {
            if (customMonitorWnd.WindowState == FormWindowState.Minimized) {
               customMonitorWnd.WindowState = FormWindowState.Normal;
            }
            customMonitorWnd.Activate();
         }
      } catch (Exception exc) {
         MessageBox.Show("customMonitorWnd Error:\n" + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }

   private void customMessageToolStripMenuItem_Click(object sender, EventArgs e)
   {
      LaunchCustomMonitorWnd();
   }

   private void LaunchDRControlWnd()
   {
      try {
         if (stmDRControlWnd == null) {
            stmDRControlWnd = new STMDRControlWnd();
            stmDRControlWnd.MdiParent = this;

            stmDRControlWnd.STMDRControlWndClosingEvent += CloseForm;
            // The gyro view request and the clear-calibration command raised by the control window
            // are handled by this form.
            stmDRControlWnd.STMDRGyroViewEvent += LaunchGyroDataViewSTM;
            stmDRControlWnd.STMDRClearCalCmdEvent += DRClearCalCmdSTM;
            
            stmDRControlWnd.Show();
            // register for events
            dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_DRSTATE);
            // The four STM update sources are registered only when the window is first created, so
            // reactivating an existing window does not register them again.
            dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_DRSTEP);
            dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_DRCAL);
            dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_3DGYRO);

            WindowOpenStatus[(int)WND_OPEN_STS_ID.STM_DR_Control] = (byte)'1';
         }
         else {
            if (stmDRControlWnd.WindowState == FormWindowState.Minimized) {
               stmDRControlWnd.WindowState = FormWindowState.Normal;
            }
            stmDRControlWnd.Activate();
         }
      }
      catch (Exception exc) {
         MessageBox.Show("LaunchDRControlWnd Error:\n" + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

   }

   private void referencePositionToolStripMenuItem_Click(object sender, EventArgs e)
   {
      // From the menu the window opens with empty coordinates; SeCurrPosAsReference passes the
      // current position instead.
      string refLat = "";
      string refLon = "";
      LaunchReferencePositionWnd(refLat, refLon);
   }
   private void LaunchReferencePositionWnd(string lat, string lon)
   {
      try {
         // If the window is already open, the lat and lon passed in are not applied; it is only
         // restored and activated.
         if (referencePosWnd == null) {
            referencePosWnd = new ReferencePosWnd(this, lat, lon);
            referencePosWnd.MdiParent = this;
            referencePosWnd.ReferencePosClosingEvent += CloseForm;
            referencePosWnd.ReferencePosOKEvent += RefPosFeature;
            referencePosWnd.Show();
         }
         else {
            if (referencePosWnd.WindowState == FormWindowState.Minimized) {
               referencePosWnd.WindowState = FormWindowState.Normal;
            }
            referencePosWnd.Activate();
         }
      }
      catch (Exception exc) {
         MessageBox.Show("setReferencePosition Error:\n" + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }
   
   // Called when setReferencePosition_Ok is clicked 
   private void RefPosFeature(object sender, ReferencePosEventArgs e)
   {
      // Latitude and longitude are kept as the strings from the event; Enb and Def set whether the
      // reference is used and whether it is the default.
      m_RefLat = e.Lat;
      m_RefLon = e.Lon;
      m_RefPosUsed = e.Enb;
      m_RefAsDef = e.Def;

      if (scatterPlot != null) {
         // All scatter plot data is reset before the new reference is applied, so points measured
         // against the old reference are not mixed with new ones.
         scatterPlot.ResetData(SPLOT_RESET.RESET_SPLOT_ALL);
         scatterPlot.SetReferencePos(m_RefLat, m_RefLon, m_RefPosUsed);
      }
      if (dataPlots != null) {
         // Data plots are cleared too, since their values depend on the reference position.
         dataPlots.ClearDataPlot();
      }     
   }

   private void loopItTestToolStripMenuItem_Click(object sender, EventArgs e)
   {
      try {
         // The loop test needs a module that was selected or auto detected; otherwise only an
         // information box is shown.
         if (m_ModSelOrDetected == true) {
            string configFilePathAndName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SIGGENCONFIG_File);
            // A missing SIGGENCONFIG file is created before the window opens, so the window can
            // rely on it existing.
            if (!System.IO.File.Exists(configFilePathAndName)) {
               CreateXMLFileNew(configFilePathAndName);
            }
            if (loopItWnd == null) {
               // The window gets the engineering config flag, module type, data source and default
               // path at creation; later calls do not pass changed values to an open window.
               loopItWnd = new LoopItWnd(m_EngConfigRun, m_ModuleSelType, dataSrc, m_DefaultUserPath);
               loopItWnd.MdiParent = this;
               loopItWnd.LoopItClosingEvent += CloseForm;
               loopItWnd.SendTestCmdEvent += SendTestCommand;
               loopItWnd.Show();
               loopItTestToolStripMenuItem.Checked = true;
            }
            else {
               if (loopItWnd.WindowState == FormWindowState.Minimized) {
                  loopItWnd.WindowState = FormWindowState.Normal;
               }
               loopItWnd.Activate();
            }
         } // if (m_ModSelOrDetected == true) {
         else {
                MessageBox.Show("Module has not been selected or auto detected.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);               
         }
      }
      catch (Exception ex) {
         MessageBox.Show("loopItTest Error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }
   private void SetPosFixTTFF(IntTypeEventArgs fix) {
      // Param1 is the TTFF in milliseconds; for example 2500 becomes 2.5 seconds. Param2 is cast
      // to the GGA fix type.
      m_NewTTFFTime = fix.Param1 / 1000.0;  // mSec to sec
      m_FixType = (NMEA_GGA_FIXTYPE)fix.Param2;

      // The loop test window gets the raw event with the millisecond value, not the converted
      // seconds.
      if (loopItWnd != null) loopItWnd.UpdatePosFixTTFF(fix);
   }
   
   public bool LoadRefPosDefaults(out string refLat, out string refLon, out bool asDef)
   {
      XmlDocument xmlDoc;
      bool retVal = false;
      // All out values are set before the file is touched, so callers get empty strings and false
      // if the settings file cannot be opened.
      refLat = "";
      refLon = "";
      asDef = false;

      string configFilePathAndName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
      xmlDoc = SettingConfig.GetXMLDocument(configFilePathAndName);

      if (xmlDoc != null) {
         xmlDoc.Load(configFilePathAndName);
         // Reference position
         refLat = XMLConfig.ReadFromConfigFile(xmlDoc, "RefLat", "");
         refLon = XMLConfig.ReadFromConfigFile(xmlDoc, "RefLon", "");
         // Only the exact string "True" yields true; the default "0", a missing key or any other
         // casing gives false.
         bool val = (XMLConfig.ReadFromConfigFile(xmlDoc, "RefAsDefault", "0") == "True") ? true : false;
         asDef = val;

         SettingConfig.CloseXMLDocument(xmlDoc);
         retVal = true;
      }
      return (retVal);
   }

   private void CopyMsgToCustomFilter(object sender, StringTypeEventArgs e)
   {
      if ((e != null) && (customMonitorWnd != null)) {
         // Only the text before the first comma is copied, for example "$GPGGA,1,2" becomes
         // "$GPGGA"; a message with no comma copies nothing.
         int n = e.StrStr.IndexOf(',');
         if (n > -1) {
            string first = e.StrStr.Substring(0, n);
            customMonitorWnd.CopyMsgToFilter(first);
         }
      }
   }

   private void factoryDefaultLayoutToolStripMenuItem_Click(object sender, EventArgs e)
   {
      // The notice is shown before the flag is written; DefaultStartup set to "1" is read at the
      // next launch and has no effect on the current layout.
      MessageBox.Show("The windows default playcement will take effect on re-launch the program.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
      XmlDocument xmlDoc;

      string configFilePathAndName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
      xmlDoc = SettingConfig.GetXMLDocument(configFilePathAndName);

      if (xmlDoc != null) {
         xmlDoc.Load(configFilePathAndName);
         XMLConfig.WriteToConfigFile(xmlDoc, "DefaultStartup", "1");
         xmlDoc.Save(configFilePathAndName);
         SettingConfig.CloseXMLDocument(xmlDoc);
      }
   }
   // Will restart device HW and clear stored data
   private void RestartModuleClearViewPlots(string sCommand)
   {
      // clrStateData is 0 for no action, 1 for restart commands and 2 for constellation mask
      // commands, which clear displays with a different argument.
      int clrStateData = 0;
      // Contains matches anywhere in the command string, so a command is recognised even with
      // parameters and a checksum after these texts.
      if (sCommand.Contains("$PMTK101") || sCommand.Contains("$PMTK102") || sCommand.Contains("$PMTK103") || sCommand.Contains("$PMTK104") ||
          sCommand.Contains("$PSRF101,0,0,0,0,0,0,12,1") || sCommand.Contains("$PSRF101,0,0,0,0,0,0,12,2") || sCommand.Contains("$PSRF101,0,0,0,0,0,0,12,4") || sCommand.Contains("$PSRF101,0,0,0,0,0,0,12,8") ||  // Restart commands
          sCommand.Contains("PSTMHOT") || sCommand.Contains("PSTMWARM") || sCommand.Contains("$PSTMCOLD") ||  // Jalvemex
          sCommand.Contains("$PSTMSRR") || sCommand.Contains("$PSTMGPSRESET")) { // Jalvemex
         clrStateData = 1;
      }
      else
      if (sCommand.Contains("$PMTK353") || sCommand.Contains("$PSTMSETCONSTMASK")) { // Sats system restract command
         clrStateData = 2;
      }

      if (clrStateData > 0) {
         // TTFF and fix type are reset so the next fix after the restart is timed from zero.
         m_NewTTFFTime = 0.0;
         m_FixType = NMEA_GGA_FIXTYPE.FIXTYPE_INVALID;

         // Clear the SignalQuality window.
         if (signalQualityWnd != null) {
            // The signal quality window is told to clear its GSV satellite data through its own
            // event handler before the other displays are cleared.
            signalQualityWnd.ClearGSVSatInfoDataEvent(this, new IntTypeEventArgs((int)gsv_sat_key_type.CLEAR_SAT_GSV_DATA, 0));
         }

         if (clrStateData == 2)
            ClearAllDisplays(400);
         else
            ClearAllDisplays();
      }
   }

   private void usersManualToolStripMenuItem_Click(object sender, EventArgs e)
   {
      LoadUsersManual();
   }

   private void ResetNMEAMonTitleState()
   {
      if (nmeaMonitorWnd != null) {
         // This restores the saved back color and plain title set aside from the tinted state that
         // SetMNMEAMonTitleState applies.
         nmeaMonitorWnd.BackColor = m_NmeaMonWndBackColor;
         nmeaMonitorWnd.Text = "NMEA Monitor";
      }

   }
   private void SetMNMEAMonTitleState(string str)
   {
      if (nmeaMonitorWnd != null) {
         // Dark cyan and a suffix on the title mark the monitor as being in a special state until
         // ResetNMEAMonTitleState is called.
         nmeaMonitorWnd.BackColor = Color.DarkCyan;
         nmeaMonitorWnd.Text = "NMEA Monitor" + " " + str;
      }
   }
   // Reset all at cofig of last module then select of new module selecion, connect to GPS, record feature on/off, replay feature on/off 
   // Need to be updated when exit the replay mode
   private void ResetMainFormTitle()
   {      
      // Every segment is set to an empty string, not null, because UpdateMainFormTitle reads each
      // one's Length.
      m_ModSelectStr = "";   // Is set up when (auto/select) JalvemexModule is not NONE. 
      m_StatusInfoStr = "";  // Nav test
      m_ReplayStatusStr = "";            
      
      m_LogMsgStatusStr = "";
      m_LogRawDataStatusStr = "";
      m_LogEngSatsInfoStatusStr = "";

      // The title is set straight back to the base application title; segments reappear only after
      // a later UpdateMainFormTitle.
      this.Text = m_AppTitleStr;
   }
   private void UpdateMainFormTitle()
   {
      string modSelect;
      // Each non-empty segment gets one leading space and empty ones add nothing. For example a
      // base title, an empty module string and a replay segment of "[Replay File Open: a.nmea]"
      // give base plus " [Replay File Open: a.nmea]".
      if (m_ModSelectStr.Length > 0) {
         modSelect = " " + m_ModSelectStr;         
      }
      else {
         modSelect = "";
      }

      string statusInfo;
      if (m_StatusInfoStr.Length > 0)  {
         statusInfo = " " + m_StatusInfoStr; 
      }
      else {
         statusInfo = "";
      }

      string replayStatus;
      if (m_ReplayStatusStr.Length > 0) {
         replayStatus = " " + m_ReplayStatusStr;       
      }
      else {
         replayStatus = "";
      }

      string logMsgStatus;
      if (m_LogMsgStatusStr.Length > 0) {
         logMsgStatus = " " + m_LogMsgStatusStr;
      }
      else {
         logMsgStatus = "";
      }

      string logRawDataStatus;
      if (m_LogRawDataStatusStr.Length > 0) {
         logRawDataStatus = " " + m_LogRawDataStatusStr;
      }
      else {
         logRawDataStatus = "";
      }

      string logEngSatsInfoStatus;
      if (m_LogEngSatsInfoStatusStr.Length > 0) {
         logEngSatsInfoStatus = " " + m_LogEngSatsInfoStatusStr;
      }
      else {
         logEngSatsInfoStatus = "";
      }
      // The order of segments is fixed: module, status info, replay, message log, raw data log,
      // engineering satellite log.
      this.Text = m_AppTitleStr + modSelect + statusInfo + replayStatus + logMsgStatus + logRawDataStatus + logEngSatsInfoStatus; 
   }

   private void SeCurrPosAsReference(object sender, ReferencePosEventArgs e)
   {
      LaunchReferencePositionWnd(e.Lat, e.Lon);
   }
   private void navStateTestToolStripMenuItem_Click(object sender, EventArgs e)
   {
      try {
         // The menu item toggles the nav state test: when off it opens a record file and a monitor
         // window, when on it asks whether to close the log.
         if (m_NavStateTestOn == false) {
            if (dataSrc != null) {
               // OpenNavTestFileRecord returns null when no file is chosen, in which case nothing
               // else changes.
               string navTestFile = dataSrc.OpenNavTestFileRecord(m_DefaultUserPath);
               m_NavTestFileName = navTestFile;
               if (navTestFile != null) {
                  // Any existing monitor window is disposed so each test run starts with a new
                  // window.
                  if (navStatesMonitorWnd != null) {
                     (navStatesMonitorWnd as IDisposable).Dispose();
                     navStatesMonitorWnd = null;
                  }
                  // As with replay, the chosen file's folder is saved as the default user path.
                  m_DefaultUserPath = PriraLorFuncs.ExtractPathFromName(m_NavTestFileName);

                  XmlDocument xmlDoc;
                  string configFilePathAndName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                  xmlDoc = SettingConfig.GetXMLDocument(configFilePathAndName);
                  if (xmlDoc != null) {
                     xmlDoc.Load(configFilePathAndName);
                     XMLConfig.WriteToConfigFile(xmlDoc, "DefaultUserPath", m_DefaultUserPath);
                     xmlDoc.Save(configFilePathAndName);
                     SettingConfig.CloseXMLDocument(xmlDoc);
                  }


                  navStatesMonitorWnd = new NavStatesMonitorWnd();
                  navStatesMonitorWnd.MdiParent = this;
                  navStatesMonitorWnd.NavStatesMonitorClosingEvent += CloseForm;           
                  navStatesMonitorWnd.Show();
                  navStateTestToolStripMenuItem.Checked = true;
                  m_NavStateTestOn = true;

                  m_StatusInfoStr = "[Nav State Log File Open: " + m_NavTestFileName + "]";
                  UpdateMainFormTitle();
                  // The service starts only after the window is shown and the title updated, so
                  // the first posted states have a window to go to.
                  dataSrc.StartNavTestSvc();
               } // if (navTestFile != null) 
            } // if (dSrc != null) {
         }
         else { // if (m_NavStateTestOn == false) {
            if (navStatesMonitorWnd != null) {
               // The existing monitor is shown again before the question so the user can see it
               // while deciding.
               navStatesMonitorWnd.Show();  // Put at top if it Was
            }

            DialogResult res = MessageBox.Show("Do you want to close the log file \nfor Nav state & NMEA continuity monitoring?", "Log file is ON", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes) {
               dataSrc.CloseNavTestSvc();
               navStateTestToolStripMenuItem.Checked = false;
               m_NavStateTestOn = false;
               // The closed status is written only when a status segment is showing, so a title
               // cleared by ResetMainFormTitle stays cleared.
               if (m_StatusInfoStr.Length > 0) {
                  m_StatusInfoStr = "[Nav State Log Closed: " + m_NavTestFileName + "]";
               }
               UpdateMainFormTitle();
            } // if (res == DialogResult.Yes) {
         } // else (m_NavStateTestOn == false) {
      } catch (Exception ex) {
         MessageBox.Show("Nav state testing Error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }

   public void PostNavStates(PostNavStatesEventArgs e)
   {
      // States posted while no monitor window exists are discarded.
      if (navStatesMonitorWnd != null) {
         navStatesMonitorWnd.PostNavStates(e);
      }
   }


   private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
   {            
   }
   } // public partial class MainForm : Form { }
} // namespace PriraLor
