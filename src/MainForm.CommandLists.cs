/*
 * Builds the main form's two menu-command lists, each pairing a description menu item with an NMEA
 * command menu item, and fills their slots by index. It opens or re-activates the MDI child
 * windows: settings, the MODR control, setup and IMU data views, and the engineering tool. On
 * first creation each of these is wired to CloseForm and, for the MODR windows, registered as an
 * update source. It also drives replay of engineering files from start to close, the Ctrl+E entry
 * into the engineering-mode prompt, the callbacks of the auto-baud BackgroundWorker, a deferred
 * clear of all displays, and disposal. InitializeBasicCmdList and InitializeUserCmdList must run
 * before the matching Set...ByIndex calls, because until then those setters find a null list and
 * do nothing. A second block declares a holder for EPO epoch fields and two disposable NMEA
 * classes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Xml;


namespace PriraLor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds a new list of 20 entries in which the entry at index i pairs BasicCmdDescrItem i
        /// with BasicCmdNMEAItem i. That position is the index SetBasicCmdItemByIndex uses. Calling
        /// it again replaces the list object but leaves the menu items as they were.
        /// </summary>
        private void InitializeBasicCmdList()
        {
            this.m_BasicCmdItemList = new List<MenuNmeaCmdItem>();
            MenuNmeaCmdItem item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem0;
            item.CmdNmea = this.BasicCmdNMEAItem0;
            this.m_BasicCmdItemList.Add(item);

            // A fresh MenuNmeaCmdItem is needed for every slot; adding the same instance again
            // would make all slots share one pair, and later assignments would overwrite earlier
            // ones.
            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem1;
            item.CmdNmea = this.BasicCmdNMEAItem1;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem2;
            item.CmdNmea = this.BasicCmdNMEAItem2;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem3;
            item.CmdNmea = this.BasicCmdNMEAItem3;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem4;
            item.CmdNmea = this.BasicCmdNMEAItem4;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem5;
            item.CmdNmea = this.BasicCmdNMEAItem5;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem6;
            item.CmdNmea = this.BasicCmdNMEAItem6;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem7;
            item.CmdNmea = this.BasicCmdNMEAItem7;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem8;
            item.CmdNmea = this.BasicCmdNMEAItem8;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem9;
            item.CmdNmea = this.BasicCmdNMEAItem9;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem10;
            item.CmdNmea = this.BasicCmdNMEAItem10;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem11;
            item.CmdNmea = this.BasicCmdNMEAItem11;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem12;
            item.CmdNmea = this.BasicCmdNMEAItem12;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem13;
            item.CmdNmea = this.BasicCmdNMEAItem13;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem14;
            item.CmdNmea = this.BasicCmdNMEAItem14;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem15;
            item.CmdNmea = this.BasicCmdNMEAItem15;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem16;
            item.CmdNmea = this.BasicCmdNMEAItem16;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem17;
            item.CmdNmea = this.BasicCmdNMEAItem17;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem18;
            item.CmdNmea = this.BasicCmdNMEAItem18;
            this.m_BasicCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.BasicCmdDescrItem19;
            item.CmdNmea = this.BasicCmdNMEAItem19;
            this.m_BasicCmdItemList.Add(item);
        }

        /// <summary>
        /// Writes the description and NMEA text into one slot, shows the description item and
        /// enables both items. The NMEA item's Visible flag is left untouched. The call does
        /// nothing if the list is null or empty, if indx is not below Count, or if either string is
        /// null. For example, with 20 entries, indx 19 is updated and indx 20 is ignored.
        /// </summary>
        private void SetBasicCmdItemByIndex(string sDesc, string sCmd, int indx)
        {
            if (this.m_BasicCmdItemList != null && this.m_BasicCmdItemList.Count > 0 && indx < this.m_BasicCmdItemList.Count && sDesc != null && sCmd != null)
            {
                this.m_BasicCmdItemList[indx].CmdDesc.Text = sDesc;
                this.m_BasicCmdItemList[indx].CmdNmea.Text = sCmd;
                this.m_BasicCmdItemList[indx].CmdDesc.Visible = true;
                this.m_BasicCmdItemList[indx].CmdDesc.Enabled = true;
                this.m_BasicCmdItemList[indx].CmdNmea.Enabled = true;

            }
        }

        /// <summary>
        /// Mirrors InitializeBasicCmdList for the user menu: 20 slots, where slot i holds
        /// UserCmdDescrItem i and UserCmdNMEAItem i.
        /// </summary>
        private void InitializeUserCmdList()
        {
            this.m_UserCmdItemList = new List<MenuNmeaCmdItem>();
            MenuNmeaCmdItem item = new MenuNmeaCmdItem();

            item.CmdDesc = this.UserCmdDescrItem0;
            item.CmdNmea = this.UserCmdNMEAItem0;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem1;
            item.CmdNmea = this.UserCmdNMEAItem1;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem2;
            item.CmdNmea = this.UserCmdNMEAItem2;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem3;
            item.CmdNmea = this.UserCmdNMEAItem3;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem4;
            item.CmdNmea = this.UserCmdNMEAItem4;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem5;
            item.CmdNmea = this.UserCmdNMEAItem5;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem6;
            item.CmdNmea = this.UserCmdNMEAItem6;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem7;
            item.CmdNmea = this.UserCmdNMEAItem7;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem8;
            item.CmdNmea = this.UserCmdNMEAItem8;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem9;
            item.CmdNmea = this.UserCmdNMEAItem9;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem10;
            item.CmdNmea = this.UserCmdNMEAItem10;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem11;
            item.CmdNmea = this.UserCmdNMEAItem11;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem12;
            item.CmdNmea = this.UserCmdNMEAItem12;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem13;
            item.CmdNmea = this.UserCmdNMEAItem13;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem14;
            item.CmdNmea = this.UserCmdNMEAItem14;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem15;
            item.CmdNmea = this.UserCmdNMEAItem15;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem16;
            item.CmdNmea = this.UserCmdNMEAItem16;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem17;
            item.CmdNmea = this.UserCmdNMEAItem17;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem18;
            item.CmdNmea = this.UserCmdNMEAItem18;
            this.m_UserCmdItemList.Add(item);

            item = new MenuNmeaCmdItem();
            item.CmdDesc = this.UserCmdDescrItem19;
            item.CmdNmea = this.UserCmdNMEAItem19;
            this.m_UserCmdItemList.Add(item);


        }

        /// <summary>
        /// Has the same guards and effects as SetBasicCmdItemByIndex, but acts on the user list. If
        /// the list is missing, indx is too large, or a string is null, nothing changes.
        /// </summary>
        private void SetUserCmdItemByIndex(string sDesc, string sCmd, int indx)
        {
            if (this.m_UserCmdItemList != null && this.m_UserCmdItemList.Count > 0 && indx < this.m_UserCmdItemList.Count && sDesc != null && sCmd != null)
            {
                this.m_UserCmdItemList[indx].CmdDesc.Text = sDesc;
                this.m_UserCmdItemList[indx].CmdNmea.Text = sCmd;
                this.m_UserCmdItemList[indx].CmdDesc.Visible = true;
                this.m_UserCmdItemList[indx].CmdDesc.Enabled = true;
                this.m_UserCmdItemList[indx].CmdNmea.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps a single settings window. The first click creates it as an MDI child, connects its
        /// callbacks and shows it. Later clicks restore it from minimized and bring it forward. Any
        /// exception is shown in a message box rather than propagated.
        /// </summary>
        private void speSetToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                if (settingsWnd == null)
                {
                    settingsWnd = new SettingsWnd();
                    settingsWnd.MdiParent = this;
                    // These two callbacks are assigned with '=', so each holds exactly one target.
                    // The closing event below uses '+=' and adds to any handlers it already has.
                    settingsWnd.DisAutoChangeBaudEvent = new SettingsWnd.DisAutoChangeBaudDel(DisAutoChangeBaud);
                    settingsWnd.SetDisMtkEASYEvent = new SettingsWnd.SetDisMtkEASYDel(SetDisMtkEASY);
                    settingsWnd.SettingsWndClosingEvent += new SettingsWnd.SettingsWndClosingEventHandler(CloseForm);
                    settingsWnd.Show();
                }
                else
                {
                    if (settingsWnd.WindowState == FormWindowState.Minimized)
                    {
                        settingsWnd.WindowState = FormWindowState.Normal;
                    }

                    settingsWnd.Activate();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("settingsWnd Error:\n" + exp.Message,
                             "Error", MessageBoxButtons.OK,
                              MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Marks both the none source and the replay source as inactive. The status text is
        /// rewritten only when it already holds something, so an empty status stays empty. Param1
        /// equal to 1 means the file had no NMEA position sentences, and the user is told so.
        /// </summary>
        private void ReplayFileClosed(Object sender, IntTypeEventArgs e)
        {

            currentDataSrcState(DATA_SRC_TYPE.SRC_NONE, false);
            currentDataSrcState(DATA_SRC_TYPE.SRC_REPLAY, false);
            if (m_ReplayStatusStr.Length > 0)
            {
                m_ReplayStatusStr = "[Replay File Closed: " + m_ReplayFileName + "]";
            }

            if (e.Param1 == 1)
            {
                MessageBox.Show("Replay file does not contain NMEA position sentences.",
                                      "Information", MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Sets up replay of the engineering files named by the event string, in this order: stop
        /// auto-baud detection, stop any loop test, close the comm port and any replay file, reset
        /// the title, mark the replay source active, un-pause the views and enter the playing
        /// state. Only then does it start the processing thread. Starting the thread last means the
        /// parser begins only after the previous source is shut and the UI state is reset.
        /// </summary>
        private void OpenEngFilesEventFeature(Object sender, StringTypeEventArgs e)
        {
            string str = e.StrStr;

            KillAutoBaudThread();

            if (loopItWnd != null)
            {
                loopItWnd.StopTheTest();
            }

            if (dataSrc != null)
            {
                
                dataSrc.CloseCommPort();
                currentDataSrcState(DATA_SRC_TYPE.SRC_NONE, false);

                dataSrc.CloseReplayFile();
                currentDataSrcState(DATA_SRC_TYPE.SRC_REPLAY, false);

            }

            ResetMainFormTitle();

            currentDataSrcState(DATA_SRC_TYPE.SRC_REPLAY, true);


            ReleaseAllViewPause();
            pauseContinueStripButton.Checked = false;
            m_StopPlayState = STOP_PLAY_STATE.ST_PLAYING;
            m_ModSelectStr = "";
            m_ReplayStatusStr = "[Eng Files Open: " + str + "]";
            UpdateMainFormTitle();

            try
            {
                // This handler is subscribed only on jalvemexEngToolWnd, so the window exists
                // whenever it fires. An exception from starting the thread is reported in a
                // message box, and the UI state set above stays as it is.
                jalvemexEngToolWnd.StartEngProcThread(str);
            }
            catch (Exception exp)
            {
                MessageBox.Show("OpenEngFilesEventFeature Error: \r\n" + this.GetType().FullName + exp.Message);
            }
        }

        /// <summary>
        /// Forwards an abort request to the engineering tool window, if one exists.
        /// </summary>
        private void AbortEngFilesEventFeature(Object sender, StringTypeEventArgs e)
        {
            if (jalvemexEngToolWnd != null)
            {
                jalvemexEngToolWnd.AbortEngProcess();
            }
        }


        /// <summary>
        /// Ends engineering-file processing. Both sources are set inactive and the state moves to
        /// stopping. Unlike ReplayFileClosed, the status text is overwritten every time, so the
        /// length check that follows always passes and one of the two message boxes is always
        /// shown.
        /// </summary>
        private void CloseEngFilesFeature(IntTypeEventArgs e)
        {

            // Only Param1 equal to 1 counts as completed; any other value, for example 0 or 2, is
            // reported as stopped.
            bool bComplete = (e.Param1 == 1) ? true : false;


            currentDataSrcState(DATA_SRC_TYPE.SRC_NONE, false);
            currentDataSrcState(DATA_SRC_TYPE.SRC_REPLAY, false);
            // Switching to stopping here, after both sources are marked inactive, ends the playing
            // state that OpenEngFilesEventFeature set.
            m_StopPlayState = STOP_PLAY_STATE.ST_STOPPING;

            m_ReplayStatusStr = "[Replay File Closed: " + m_ReplayFileName + "]";

            if (m_ReplayStatusStr.Length > 0)
            {
                if (bComplete == true)
                {
                    MessageBox.Show("Processing for engineering files complete!",
                                    "Information", MessageBoxButtons.OK,
                                      MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Processing for engineering files stopped.",
                                    "Error", MessageBoxButtons.OK,
                                      MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Opens the map window if none exists, then passes the start position as one "lat,lon"
        /// string. For example, Lat "25.03" and Lon "121.56" become "25.03,121.56". The call on
        /// mapWnd that follows depends on LaunchMapWnd having assigned the field.
        /// </summary>
        private void LaunchMapwithInitPos(Object sender, ReferencePosEventArgs e)
        {

            string latStr = e.Lat;
            string lonStr = e.Lon;
            if (this.mapWnd == null)
            {
                this.LaunchMapWnd();
            }
            string posStr = new StringBuilder(latStr).Append(",").Append(lonStr).ToString();
            this.mapWnd.LaunchWebBrowsThread(posStr);
        }

        private void moDDRControlPanelToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            this.LaunchMODRControlWnd();
        }

        /// <summary>
        /// Creates the MODR control window once and routes its setup, IMU 1T view, IMU raw view and
        /// send-command requests back to this form's handlers. Only on first creation does it
        /// register SRC_MODRIMU1T with dataSrc and set the control window's WindowOpenStatus slot
        /// to the byte '1'. Later calls just restore and activate the window. Exceptions are shown
        /// in a message box.
        /// </summary>
        private void LaunchMODRControlWnd()
        {
            try
            {
                if (moDRControlWnd == null)
                {
                    moDRControlWnd = new MODRControlWnd();
                    moDRControlWnd.MdiParent = this;
                    moDRControlWnd.MODRControlWndClosingEvent += new MODRControlWnd.MODRControlWndClosingEvHandler(CloseForm);
                    moDRControlWnd.MODRSetupEvent += new MODRControlWnd.MODRSetupEventHandler(LaunchMODRSetupWnd);
                    moDRControlWnd.MODRImu1TDataViewEvent += new MODRControlWnd.MODRImu1TDataViewEventHandler(LaunchMOImu1TDataView);
                    moDRControlWnd.MODRImuRawDataViewEvent += new MODRControlWnd.MODRImuRawDataViewEventHandler(LaunchMODRImuRawDataView);
                    moDRControlWnd.MODRSendCmdEvent += new MODRControlWnd.MODRSendCmdEventHandler(SendMODRCommand);

                    moDRControlWnd.Show();
                    // The update source is registered after Show, so registration happens only
                    // once the window exists and is visible. If Show throws, the source is never
                    // registered.
                    dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_MODRIMU1T);
                    WindowOpenStatus[(int)WND_OPEN_STS_ID.MODR_Control] = (byte)'1';
                }
                else
                {
                    if (moDRControlWnd.WindowState == FormWindowState.Minimized)
                    {
                        moDRControlWnd.WindowState = FormWindowState.Normal;
                    }

                    moDRControlWnd.Activate();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("LaunchMODRControlWnd Error:\n" + exp.Message,
                             "Error", MessageBoxButtons.OK,
                              MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The three parameterless wrappers below pass null for sender and arguments; the launch
        /// handlers they call never read either one.
        /// </summary>
        private void LaunchMODRSetup()
        {
            this.LaunchMODRSetupWnd(null, null);
        }

        private void LaunchImuGyroDataView()
        {
            this.LaunchMODRImuRawDataView(null, null);
        }

        private void LaunchImu1TDataView()
        {
            this.LaunchMOImu1TDataView(null, null);
        }

        /// <summary>
        /// Creates the IMU raw-data view once, registers SRC_MODRIMURAW through the static
        /// DataSrc.m_NMEAParser32 rather than the dataSrc instance, and sets the view's
        /// WindowOpenStatus slot to '1'. Later calls restore and activate the existing view.
        /// </summary>
        private void LaunchMODRImuRawDataView(Object myObject, DialogBoxEventArgs e)
        {
            if (this.moDRImuRawDataView == null)
            {
                this.moDRImuRawDataView = new MODRImuRawDataView();
                this.moDRImuRawDataView.MdiParent = this;
                this.moDRImuRawDataView.MODRImuRawDataViewClosingEvent += new MODRImuRawDataView.MODRImuRawDataViewClosingEventHandler(CloseForm);
                this.moDRImuRawDataView.Show();
                DataSrc.m_NMEAParser32.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_MODRIMURAW);
                this.WindowOpenStatus[(int)WND_OPEN_STS_ID.MODR_RawDataView] = (byte)'1';
            }
            else
            {
                if (this.moDRImuRawDataView.WindowState == FormWindowState.Minimized)
                {
                    this.moDRImuRawDataView.WindowState = FormWindowState.Normal;
                }

                this.moDRImuRawDataView.Activate();
            }
        }

        /// <summary>
        /// Returns null when no NMEA monitor window is open; otherwise it returns whatever
        /// PostRcTBoxTxRx returns for the string.
        /// </summary>
        public string PostStrToNMEAMonit(string str)
        {
            string result = null;
            if (this.nmeaMonitorWnd != null)
            {
                result = this.nmeaMonitorWnd.PostRcTBoxTxRx(str);
            }

            return result;
        }

        /// <summary>
        /// Creates the engineering tool window once, giving it the current dataSrc, and connects
        /// its close, open-files and abort events. Those events drive OpenEngFilesEventFeature and
        /// AbortEngFilesEventFeature.
        /// </summary>
        private void engineeringToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if (jalvemexEngToolWnd == null)
            {
                jalvemexEngToolWnd = new JalvemexEngToolWnd(dataSrc);
                jalvemexEngToolWnd.MdiParent = this;
                jalvemexEngToolWnd.EngToolWndClosingEvent += new JalvemexEngToolWnd.EngToolWndClosingEventHandler(CloseForm);
                jalvemexEngToolWnd.OpenEngFilesEvent += new JalvemexEngToolWnd.OpenEngFilesEventHandler(OpenEngFilesEventFeature);
                jalvemexEngToolWnd.AbortEngFilesEvent += new JalvemexEngToolWnd.AbortEngFilesEventHandler(AbortEngFilesEventFeature);
                jalvemexEngToolWnd.Show();
            }
            else
            {
                if (jalvemexEngToolWnd.WindowState == FormWindowState.Minimized)
                {
                    jalvemexEngToolWnd.WindowState = FormWindowState.Normal;
                }

                jalvemexEngToolWnd.Activate();
            }
        }

        /// <summary>
        /// Ctrl+E is detected on key release and arms engineering-entry mode. Other keys, and E
        /// pressed without Control, are ignored here.
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.E)
            {
                StartTimer(SEC_TIMER.TIMER_ENG_ENTRY);
            }
        }

        /// <summary>
        /// Only TIMER_ENG_ENTRY has any effect: it clears the entered-password buffer, zeroes the
        /// second counter and raises the entry flag. TIMER_NONE and TIMER_GSV_TIMEOUT fall through
        /// unchanged. No timer object is created here.
        /// </summary>
        private void StartTimer(SEC_TIMER timerID)
        {
            if (timerID == SEC_TIMER.TIMER_ENG_ENTRY)
            {
                m_EEntryPW = "";
                m_EngConfigSecCount = 0;
                m_EngConfigEntryOn = true;
            }
        }

        /// <summary>
        /// Asks for confirmation, and on Yes writes EngStartup = "1" into the settings XML file and
        /// saves it, so engineering mode applies on the next launch. If the user answers No, or
        /// GetXMLDocument returns null, nothing is written.
        /// </summary>
        private void JalvemexEngEntryBox()
        {
            if (MessageBox.Show("Do you want to enable the engineering mode?\r\n\r\n" + "If \"Yes\" PriraLor will run in engineering mode when you exit and re-launch.",
                                  "Run PriraLor in Engineering mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.Yes)
            {
                string xmlFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                XmlDocument appSettingsXML = SettingConfig.GetXMLDocument(xmlFileName);
                if (appSettingsXML != null)
                {
                    // The file is loaded again from disk just before the write, so the save is
                    // based on the file's current contents.
                    appSettingsXML.Load(xmlFileName);
                    XMLConfig.WriteToConfigFile(appSettingsXML, "EngStartup", "1");
                    appSettingsXML.Save(xmlFileName);
                    SettingConfig.CloseXMLDocument(appSettingsXML);
                }

            }
        }

        /// <summary>
        /// Only stores the version; nothing here reacts to the change.
        /// </summary>
        public void SetNMEAVersion(NMEA_VER_STD ver)
        {
            this.m_NmeaVer = ver;
        }

        /// <summary>
        /// Creates the IMU 1T data view once, registers SRC_MODRIMU1T (the same source the control
        /// window registers) through the static parser, and sets the view's WindowOpenStatus slot
        /// to '1'.
        /// </summary>
        private void LaunchMOImu1TDataView(Object myObject, DialogBoxEventArgs e)
        {
            if (this.moDRImu1TDataView == null)
            {
                this.moDRImu1TDataView = new MODRImu1TDataView();
                this.moDRImu1TDataView.MdiParent = this;
                this.moDRImu1TDataView.MODRImu1TDataViewClosingEvent += new MODRImu1TDataView.MODRImu1TDataViewClosingEvHandler(CloseForm);
                this.moDRImu1TDataView.Show();
                DataSrc.m_NMEAParser32.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_MODRIMU1T);
                this.WindowOpenStatus[(int)WND_OPEN_STS_ID.MODR_DataView] = (byte)'1';
            }
            else
            {
                if (this.moDRImu1TDataView.WindowState == FormWindowState.Minimized)
                {
                    this.moDRImu1TDataView.WindowState = FormWindowState.Normal;
                }

                this.moDRImu1TDataView.Activate();
            }
        }

        /// <summary>
        /// Creates the MODR setup window once. It registers SRC_MODRIMURAW, the same source the
        /// raw-data view uses, and sets the setup slot in WindowOpenStatus to '1'.
        /// </summary>
        private void LaunchMODRSetupWnd(Object myObject, DialogBoxEventArgs e)
        {
            if (this.moDRSetupWnd == null)
            {
                this.moDRSetupWnd = new MODRSetupWnd();
                this.moDRSetupWnd.MdiParent = this;
                this.moDRSetupWnd.MODRSetupWndClosingEvent += new MODRSetupWnd.MODRSetupWndClosingEvHandler(CloseForm);
                this.moDRSetupWnd.Show();
                DataSrc.m_NMEAParser32.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_MODRIMURAW);
                this.WindowOpenStatus[(int)WND_OPEN_STS_ID.MODR_Setup] = (byte)'1';
            }
            else
            {
                if (this.moDRSetupWnd.WindowState == FormWindowState.Minimized)
                {
                    this.moDRSetupWnd.WindowState = FormWindowState.Normal;
                }

                this.moDRSetupWnd.Activate();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Whatever AutoBaudWork returns becomes e.Result, which the
        /// completion handler receives.
        /// </summary>
        private void AutoBaudBW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker inworker = sender as BackgroundWorker;
            e.Result = this.AutoBaudWork(inworker, e);
        }

        /// <summary>
        /// Passes the worker's reported progress value to SetAutoDetBaud unchanged.
        /// </summary>
        private void AutoBaudBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int num = e.ProgressPercentage;
            this.SetAutoDetBaud(num);
        }

        /// <summary>
        /// Unsubscribes all three handlers first, so a later run that subscribes again does not
        /// fire each one twice. Removal with a new delegate works because delegates compare by
        /// target and method. On success or cancellation it returns quietly; an error is shown in a
        /// message box.
        /// </summary>
        private void AutoBaudBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker outdw = sender as BackgroundWorker;
            outdw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.AutoBaudBW_RunWorkerCompleted);
            outdw.ProgressChanged -= new ProgressChangedEventHandler(this.AutoBaudBW_ProgressChanged);
            outdw.DoWork -= new DoWorkEventHandler(this.AutoBaudBW_DoWork);

            if (e.Error == null)
            {
                bool cancelled = e.Cancelled;
                return;
            }

            MessageBox.Show(e.Error.Message);
        }

        /// <summary>
        /// Only arms a deferred clear. It sets a countdown of delayMs / 200 + 1 using integer
        /// division, then raises the flag. For example, 1000 gives 6, and both 0 and 150 give 1, so
        /// at least one count always remains.
        /// </summary>
        private void ClearAllDisplays(int delayMs)
        {
            this.m_ClearDispTimeoutCnt = delayMs / 200 + 1;
            this.m_ClearAllDisplayPanels = true;
        }

        /// <summary>
        /// The parameterless overload clears the panels at once instead of arming the countdown.
        /// </summary>
        private void ClearAllDisplays()
        {
            this.ClearAllDisplayPanels();
        }

        /// <summary>
        /// Passes the MODR window's command string to BuildSendLogCommand.
        /// </summary>
        private void SendMODRCommand(Object myObject, StringTypeEventArgs e)
        {
            this.BuildSendLogCommand(e.StrStr);
        }
        #region Delegates
        public delegate void ClearEpoStatusDispDel();
        /// <summary>
        /// This signature matches CloseEngFilesFeature, which takes one IntTypeEventArgs and
        /// returns nothing.
        /// </summary>
        public delegate void CloseEngFilesDel(IntTypeEventArgs arg);
        public delegate void ConfigureSigMuteDel(DialogBoxEventArgs arg);
        public delegate void DllOutputDbgMsgDel(StringTypeEventArgs arg);
        public delegate void EpoProgBrStepDel();
        public delegate void ImportPropSpecMessageDel(IntTypeEventArgs arg);
        public delegate void PosFixTTFFDel(IntTypeEventArgs arg);
        public delegate void PostNavInfoDel(IntTypeEventArgs arg);
        public delegate void PostNavStatesDel(PostNavStatesEventArgs arg);
        public delegate void PostTrkInfoDel(SatTrkInfoEventArgs arg);
        public delegate void QueryEPOStatusDel();
        public delegate void SetAutoDetBaudDel(IntTypeEventArgs arg);
        public delegate void SetAutoModuleDetDel(DialogBoxEventArgs arg);
        public delegate void SetFileDLProtoDel(IntTypeEventArgs arg);
        public delegate void UpdateAllWindowsByPropNmeaDel(IntTypeEventArgs arg);
        public delegate void UpdateAllWindowsDel(IntTypeEventArgs arg);
        public delegate void WriteRcTBoxCustomDel(StringTypeEventArgs arg);
        public delegate void WriteRcTBoxRxDel(StringTypeEventArgs arg);
        #endregion


        /// <summary>
        /// The finally block makes base.Dispose(true) run even if ReleaseMainFormResources throws;
        /// that exception still propagates afterwards. When called from a finalizer, only the base
        /// class disposes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseMainFormResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Static, so every MainForm instance shares these two colors.
        /// </summary>
        private static Color StdLogModeColor = SystemColors.AppWorkspace;
        private static Color LoggerModeColor = Color.LightPink;


        /// <summary>
        /// Backed by int, so TIMER_NONE is 0, TIMER_ENG_ENTRY is 1 and TIMER_GSV_TIMEOUT is 2.
        /// </summary>
        private enum SEC_TIMER : int
        {
            TIMER_NONE,
            TIMER_ENG_ENTRY,
            TIMER_GSV_TIMEOUT,
        }


        /// <summary>
        /// Pairs one description menu item with one NMEA command menu item. Both fields stay null
        /// until the Initialize...CmdList methods assign them, and the Set...ByIndex methods
        /// dereference both.
        /// </summary>
        private class MenuNmeaCmdItem
        {
            public ToolStripMenuItem CmdDesc;
            public ToolStripMenuItem CmdNmea;

            public MenuNmeaCmdItem()
            {
            }

        }
    }

}

namespace PriraLor
{

    /// <summary>
    /// Holds an epoch count and first, final, current-minimum and current-maximum week/TOW pairs.
    /// The constructor sets all nine fields to zero. Dispose and Dispose(bool) release nothing.
    /// </summary>
    public class DATA_EPO_INFO : IDisposable
    {
        public int Numb_Epoch;
        public int EpochWeek_First;
        public int EpochTOW_First;
        public int EpochWeek_Final;
        public int EpochTOW_Final;
        public int EpochWeek_CurrMin;
        public int EpochTOW_CurrMin;
        public int EpochWeek_CurrMax;
        public int EpochTOW_CurrMax;

        public DATA_EPO_INFO()
        {
            this.Numb_Epoch = 0;
            this.EpochWeek_First = 0;
            this.EpochTOW_First = 0;
            this.EpochWeek_Final = 0;
            this.EpochTOW_Final = 0;
            this.EpochWeek_CurrMin = 0;
            this.EpochTOW_CurrMin = 0;
            this.EpochWeek_CurrMax = 0;
            this.EpochTOW_CurrMax = 0;
        }

        private void ReleaseResources()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }


        /// <summary>
        /// Calls the virtual Dispose(true), so a subclass can override Dispose(bool) to add
        /// cleanup. It then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Owns one DATA_EPO_INFO, created in the constructor.
    /// </summary>
    internal class NMEAMTK : IDisposable
    {
        // Private member variables
        private DATA_EPO_INFO m_DataEpoInfo;

        public NMEAMTK()
        {
            this.m_DataEpoInfo = new DATA_EPO_INFO();
        }

        /// <summary>
        /// Performs the same steps as Dispose(true): dispose the epoch info, then drop the
        /// reference.
        /// </summary>
        private void ReleaseResources()
        {
            if (this.m_DataEpoInfo != null)
            {
                this.m_DataEpoInfo.Dispose();
            }
            this.m_DataEpoInfo = null;
        }

        /// <summary>
        /// The null check and the assignment to null make a second Dispose harmless: the second
        /// call finds null and does nothing. Passing false skips the child entirely.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {

                if (this.m_DataEpoInfo != null)
                {
                    this.m_DataEpoInfo.Dispose();
                }
                this.m_DataEpoInfo = null;
            }
        }


        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Holds no state, so construction and disposal have no effects beyond SuppressFinalize.
    /// </summary>
    internal class NMEASRF : IDisposable
    {
        public NMEASRF()
        {
        }

        private void ReleaseResources()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
