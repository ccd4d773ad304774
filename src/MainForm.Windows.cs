/*
 * Runs the main MDI window's menu actions: sending stored user command strings, opening one
 * instance of each child window, arranging the children, changing replay speed and disconnecting
 * from the data source. The data window launch methods here keep one child per form field and wire
 * that child's closing event to CloseForm. They also register the NMEA update sources the child
 * reads with dataSrc and mark the child's slot in the WindowOpenStatus byte table with the
 * character '1'. CloseForm undoes this for each child type: it deregisters the same sources, nulls
 * the field and, only on a user-initiated close, writes '0' back into the slot. SaveState stores
 * the table as text in the XML settings file, and LoadState reads it back and relaunches every
 * window whose slot holds '1', so windows still open at exit reappear. InitModules must run first,
 * because it builds dataSrc, the parser reference passed to the windows, the timers and the preset
 * status strings.
 */
#define INT_DEBUG
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Xml;
using Microsoft.Win32;

namespace PriraLor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Signal received from the Control "Send" button of the User Commands Window
        /// will cause the text for User Command Item16 (variable /"UserCmdNMEAItem16" of User Command Item16 (variable /"UserCmdDescrItem16")
        /// to be executed by the function /"OnSendCmdButton"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserCmdDescrItem16_Click(object sender, EventArgs e)
        {
            // Clicking the item 16 description forwards to SendUserCmdItem16, so the description
            // acts as a send button for the command text stored beside it.
            SendUserCmdItem16(sender, e);
        }

        /// <summary>
        /// Signal received from the Control "Send" button of the User Commands Window
        /// will cause the text for User Command Item16 (variable /"UserCmdNMEAItem16" of User Command Item16 (variable /"UserCmdDescrItem16")
        /// to be executed by the function /"OnSendCmdButton"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendUserCmdItem16(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The command text is read from its control at click time, so whatever the user
                // typed into the field last is what gets sent; the description text itself is
                // never transmitted.
                string tempStr = UserCmdNMEAItem16.Text;
                // OnSendCmdButton performs the transmission; any exception from it or from reading
                // the control is caught below and shown to the user instead of leaving the click
                // handler.
                OnSendCmdButton(tempStr);
            }
            catch (Exception ex)
            {
                // The message names the handler and the runtime type of the form, which tells the
                // user which of the near-identical item handlers failed.
                MessageBox.Show("SendUserCmdItem16: " + "\r\n" + this.GetType().FullName + " " + ex.Message);
            }         
        }
        /// <summary>
        /// Signal received from the Control "Send" button of the User Commands Window
        /// will cause the text for User Command Item17 (variable /"UserCmdNMEAItem17" of User Command Item17 (variable /"UserCmdDescrItem17")
        /// to be executed by the function /"OnSendCmdButton"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserCmdNMEAItem17_Click(object sender, EventArgs e)
        {
            // For item 17 both the command field and its description route to the same sender, so
            // a click on either sends the command text.
            SendUserCmdItem17(sender, e);
        }
        /// <summary>
        /// Same target as the command field handler above; both controls share one send path.
        /// </summary>
        private void UserCmdDescrItem17_Click(object sender, EventArgs e)
        {
            SendUserCmdItem17(sender, e);
        }
        /// <summary>
        /// Signal received from the Control "Send" button of the User Commands Window
        /// will cause the text for User Command Item17 (variable /"UserCmdNMEAItem17" of User Command Item17 (variable /"UserCmdDescrItem17")
        /// to be executed by the function /"OnSendCmdButton"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendUserCmdItem17(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Only the command field's current text is sent, read fresh on each click.
                string tempStr = UserCmdNMEAItem17.Text;
                OnSendCmdButton(tempStr);
            }
            catch (Exception ex)
            {
                // The handler name in the message tells this failure apart from the other items'
                // identical handlers.
                MessageBox.Show("SendUserCmdItem17: " + "\r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }
        /// <summary>
        /// Signal received from the Control "Send" button of the User Commands Window
        /// will cause the text for User Command Item18 (variable /"UserCmdNMEAItem18" of User Command Item18 (variable /"UserCmdDescrItem18")
        /// to be executed by the function /"OnSendCmdButton"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserCmdNMEAItem18_Click(object sender, EventArgs e)
        {
            // Item 18 follows the item 17 pattern: the command field click sends through
            // SendUserCmdItem18.
            SendUserCmdItem18(sender, e);
        }
        /// <summary>
        /// The description click reaches the same sender as the command field click.
        /// </summary>
        private void UserCmdDescrItem18_Click(object sender, EventArgs e)
        {
            SendUserCmdItem18(sender, e);
        }
        /// <summary>
        /// Signal received from the Control "Send" button of the User Commands Window
        /// will cause the text for User Command Item18 (variable /"UserCmdNMEAItem18" of User Command Item18 (variable /"UserCmdDescrItem18")
        /// to be executed by the function /"OnSendCmdButton"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendUserCmdItem18(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The text is taken from the item 18 command field at the moment of the click.
                string tempStr = UserCmdNMEAItem18.Text;
                OnSendCmdButton(tempStr);
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem18: " + "\r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }
        /// <summary>
        /// Signal received from the Control "Send" button of the User Commands Window
        /// will cause the text for User Command Item19 (variable /"UserCmdNMEAItem19" of User Command Item19 (variable /"UserCmdDescrItem19")
        /// to be executed by the function /"OnSendCmdButton"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserCmdNMEAItem19_Click(object sender, EventArgs e)
        {
            // Item 19 follows the same pattern: the command field click sends its own text.
            SendUserCmdItem19(sender, e);
        }
        /// <summary>
        /// The description click shares the item 19 send path.
        /// </summary>
        private void UserCmdDescrItem19_Click(object sender, EventArgs e)
        {
            SendUserCmdItem19(sender, e);
        }
        /// <summary>
        /// Signal received from the Control "Send" button of the User Commands Window
        /// will cause the text for User Command Item19 (variable /"UserCmdNMEAItem19" of User Command Item19 (variable /"UserCmdDescrItem19")
        /// to be executed by the function /"OnSendCmdButton"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendUserCmdItem19(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The text is taken from the item 19 command field at the moment of the click.
                string tempStr = UserCmdNMEAItem19.Text;
                OnSendCmdButton(tempStr);
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem19: " + "\r\n" + this.GetType().FullName + " " + ex.Message);
            }
        }
        /// <summary>
        /// Creates a new instance (=/"DataOverviewWnd") of the class /"DataOverviewWnd" as /"MDIChild" 
        /// of /"MainForm" and displays it, if /"dataOverviewWnd" has no value yet. Registers the update sources 
        /// /"GGA", /"GSA", /"GSV", /"RMC" and sets Reference of the Bit-Table /"WindowOpenStatus[5]" on /"1" 
        /// representing event press on the button /"Data Overview".
        /// If an instance of the Wnd with a value is already existing 
        /// this instance is activated and shown.
        /// </summary>
        void LaunchDataOvervieWnd()
        {
            try
            {
                if (dataOverviewWnd == null)
                {
                    // The window receives m_NMEAParser32, which InitModules copies from DataSrc,
                    // so this launch has to come after InitModules has run.
                    dataOverviewWnd = new DataOverviewWnd(m_NMEAParser32);
                    // Making the main form the MdiParent keeps the window inside the main client
                    // area, where the Cascade and Tile handlers below can arrange it.
                    dataOverviewWnd.MdiParent = this;
                    // The subscription is made before Show, so CloseForm receives every later
                    // close of this window; CloseForm is where dataOverviewWnd is reset to null so
                    // the next launch creates a fresh window.
                    dataOverviewWnd.DataOverviewClosingEvent += new DataOverviewWnd.DataOverviewClosingEvHandler(CloseForm);
                    dataOverviewWnd.Show();
                    // These four registrations are mirrored by the four DeRegisterUpdateSrc calls
                    // in the DataOverviewWnd branch of CloseForm; adding or removing a source here
                    // needs the same change there.
                    dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
                    dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
                    dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
                    dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_RMC);
                    // The slot holds the ASCII character '1', not the number 1, because SaveState
                    // writes the table as UTF-8 text and LoadState compares each slot against
                    // (byte)'1'.
                    WindowOpenStatus[(int)WND_OPEN_STS_ID.Data_Overview] = (byte)'1'; //Data Overview Event has been pressed
                }
                else
                {
                    // An existing window that is minimized is first restored to normal size, so a
                    // second menu click brings it back into view rather than opening a duplicate.
                    if (dataOverviewWnd.WindowState == FormWindowState.Minimized)
                    {
                        dataOverviewWnd.WindowState = FormWindowState.Normal;
                    }
                    dataOverviewWnd.Activate();
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the launch is reported here; if it happens after the
                // constructor, dataOverviewWnd may already be set and the next click takes the
                // activate branch.
                MessageBox.Show("Data Overview Error:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Calls /"LaunchDataOverViewWnd"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataOverviewMenuItem_Click(object sender, EventArgs e)
        {
            // LoadState calls the same launch method when restoring windows, so the menu and the
            // restore path behave identically.
            LaunchDataOvervieWnd();
        }
        /// <summary>
        /// Creates a new instance (=/"DataPlots") of the class /"DataPlots" as /"MDIChild" 
        /// of /"MainForm" and displays it, if /"dataPlots" has no value yet.
        /// Registers the update sources /"GGA", /"GSA".
        /// If an instance of the Wnd with a value is already existing, 
        /// this instance is activated and shown.
        /// </summary>
        void LaunchDataChartsWnd()
        {
            try
            {
                if (dataPlots == null)
                {
                    // As with the data overview window, this uses the parser reference set up in
                    // InitModules.
                    dataPlots = new DataPlots(m_NMEAParser32);
                    dataPlots.MdiParent = this;
                    // CloseForm's DataPlots branch clears dataPlots and undoes the two
                    // registrations below when this window closes.
                    dataPlots.DataPlotsClosingEvent += new DataPlots.DataPlotsClosingEvHandler(CloseForm);
                    dataPlots.Show();
                    // Only GGA and GSA are registered for the charts; CloseForm's DataPlots branch
                    // deregisters exactly these two.
                    dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
                    dataSrc.RegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
                    // Marks the charts slot with '1' so SaveState records it and LoadState reopens
                    // the charts at next start.
                    WindowOpenStatus[(int)WND_OPEN_STS_ID.Data_Charts] = (byte)'1';
                }
                else
                {
                    // A minimized chart window is restored before it is activated.
                    if (dataPlots.WindowState == FormWindowState.Minimized)
                    {
                        dataPlots.WindowState = FormWindowState.Normal;
                    }
                    dataPlots.Activate();
                }
            }
            catch (Exception ex)
            {
                // The error text names the charts window so the user can tell which launch failed.
                MessageBox.Show("Charts Error:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void DataChartsMenuItem_Click(object sender, EventArgs e)
        {
            // This is the same launch method that LoadState uses for the Data_Charts slot.
            LaunchDataChartsWnd();
        }
        private void CascadeMenuItem_Click(object sender, EventArgs e)
        {
            // LayoutMdi arranges only the MDI children, that is the windows whose MdiParent is
            // this form, such as those opened by the launch methods.
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TitleHorizontalMenuItem_Click(object sender, EventArgs e)
        {
            // Arranges the MDI children side by side in horizontal bands.
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void TitleVerticalMenuItem_Click(object sender, EventArgs e)
        {
            // Arranges the MDI children in vertical columns.
            LayoutMdi(MdiLayout.TileVertical);
        }
        /// <summary>
        /// Disconnects from all open Connections and aborts pending processes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void disconnectStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The steps below run in order and the first exception skips all later ones,
                // including closing the port and clearing the menus.
                KillAutoBaudThread();
                // Passing nulls invokes the event handler directly to end the engineering file
                // feature before the data source is shut.
                AbortEngFilesEventFeature(null, null);

                // loopItWnd is null when no loop test window is open, because CloseForm clears it
                // when that window closes.
                if (loopItWnd != null)
                {
                    // The running loop test is stopped before the port it uses is closed below.
                    loopItWnd.StopTheTest();
                }
                if (dataSrc != null)
                {
                    // Both the serial port and the replay file are closed whichever one was
                    // active, and currentDataSrcState is told after each that it is no longer in
                    // use.
                    dataSrc.CloseCommPort();
                    currentDataSrcState(DATA_SRC_TYPE.COMM_PORT, false);
                    dataSrc.CloseReplayFile();
                    currentDataSrcState(DATA_SRC_TYPE.REPLAY_FILE, false);

                    // Close Replay File support
                    if (m_ReplayStatusStr.Length > 0)
                    {
                        // InitModules fills m_ReplayStatusStr with 160 NUL characters, so its
                        // Length is non-zero from startup and this message is written even if no
                        // replay was opened, unless other code has emptied the string.
                        m_ReplayStatusStr = "[Replay File Closed: " + m_ReplayFileName + "]";
                    }
                    // Close Navigation State Test file
                    dataSrc.CloseNavTestSvc();
                    // The menu tick and m_NavStateTestOn are cleared together with closing the
                    // navigation test service so the menu and the flag agree.
                    navStateTestToolStripMenuItem.Checked = false;
                    m_NavStateTestOn = false;
                    if (m_StatusInfoStr.Length > 0)
                    {
                        // The same Length test applies here; m_StatusInfoStr starts as 80 NUL
                        // characters, so the closed-log message is set unless the string has been
                        // emptied.
                        m_StatusInfoStr = "[Nav State Log Closed: " + m_NavTestFileName + "]";
                    }

                    // The title update runs after both status strings have changed.
                    UpdateMainFormTitle();
                    // Set the status bar
                    string tempStr = m_StatusBarHeadStr + "State: " + "Data source disconnected";
                    // The status bar keeps its fixed head text and shows the disconnected state
                    // after it.
                    mainWndStatusLabel.Text = tempStr;
                }
                // Update Main Menu after disconnect
                ClearBasicCmdsMenu();
                // The basic and user command menus are emptied even when dataSrc is null, because
                // these steps sit outside the null check.
                ClearUserCmdsMenu();
                // Loading user commands is disabled once the connection is gone.
                this.UserCmdsLoad.Enabled = false;
                // Passing false ends the keep-awake request made for the connection.
                KeepSystemAwake(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Disconnect Error:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void slowPlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before the playback interval changes.
                TID_GSV_TIMEOUT.Stop();  // Stop the timer during the playback
                if (m_ReplayIntvInMs < 1000)
                {
                    // Intervals below one second are first raised to 1000 ms, so a click at 100 ms
                    // gives 1000 and then 2000 in the same call.
                    m_ReplayIntvInMs = 1000;
                }
                // Doubling happens only below 4000 ms, so repeated clicks give 1000, 2000, 4000,
                // and a click at 4000 changes neither the interval nor the playback.
                if (m_ReplayIntvInMs < 4000)
                {
                    m_ReplayIntvInMs = m_ReplayIntvInMs * 2;
                    // Playback is restarted only when the interval actually changed.
                    playBackFeature(m_ReplayIntvInMs);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Play Slow Error:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void logFileRecordStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one logging configuration window exists; CloseForm's LogDataConfigWnd
                // branch clears this field.
                if (logDataConfigWnd == null)
                {
                    // Unlike the data windows, this window receives dataSrc itself rather than the
                    // parser.
                    logDataConfigWnd = new LogDataConfigWnd(dataSrc);
                    logDataConfigWnd.MdiParent = this;
                    logDataConfigWnd.LogDataCfgWndClosingEvent += new LogDataConfigWnd.LogDataCfgWndClosingEventHandler(CloseForm);
                    // The raw data, message file and logger mode events call back into main form
                    // features, so the window holds no file handling of its own.
                    logDataConfigWnd.OpenRawDataFileEvent += new LogDataConfigWnd.OpenRawDataFileEventHandler(OpenRawDataFileFeatrure);
                    logDataConfigWnd.OpenMsgFileEvent += new LogDataConfigWnd.OpenMsgFileEventHandler(OpenMsgFileFeature);
                    logDataConfigWnd.SetLoggerModeEvent += new LogDataConfigWnd.SetLoggerModeEventHandler(SetLoggerMode);
                    logDataConfigWnd.Show();
                }
                else
                {
                    if (logDataConfigWnd.WindowState == FormWindowState.Minimized)
                    {
                        logDataConfigWnd.WindowState = FormWindowState.Normal;
                    }
                    logDataConfigWnd.Activate();
                }
                // The log file name status strings are cleared whether the window was newly
                // created or only reactivated.
                ClearLogFileNamesStatusStrs();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Recording Error:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This second call sits after the catch, so the strings are also cleared when opening
            // the window threw.
            ClearLogFileNamesStatusStrs();
        }
        private void stopReplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stopping is skipped when dataSrc holds no fileIo object.
            if (dataSrc.fileIo != null)
            {
                dataSrc.fileIo.StopPlayFile();
            }
            // The stop-play state is reset whether or not a file was playing.
            m_StopPlayState = STOP_PLAY_STATE.STOP_PLAY_INVALID;
        }
        private void normalPlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Playback timing takes over while the timer is stopped.
                TID_GSV_TIMEOUT.Stop();  // Stop the timer during the playback
                // Normal speed is fixed at 1000 ms per step, the value the slow and fast handlers
                // measure from.
                m_ReplayIntvInMs = 1000;
                playBackFeature(m_ReplayIntvInMs);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Play Normal Error:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void fastPlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TID_GSV_TIMEOUT.Stop();  // Stop the timer during the playback
                // From above 1000 ms the interval drops to 1000 and playback restarts, then the
                // same click goes on through the checks below: 4000 ends at 500 after two
                // restarts.
                if (m_ReplayIntvInMs > 1000)
                {
                    m_ReplayIntvInMs = 1000;
                    playBackFeature(m_ReplayIntvInMs);
                }
                // 500 ms jumps straight to 100 ms instead of halving to 250.
                if (m_ReplayIntvInMs == 500)
                {
                    m_ReplayIntvInMs = 100;
                    playBackFeature(m_ReplayIntvInMs);
                }
                else if (m_ReplayIntvInMs >= 125)
                {
                    // Other values of at least 125 are halved with integer division, so 1000
                    // becomes 500 and 125 becomes 62; at 100 ms neither branch applies and further
                    // clicks change nothing.
                    m_ReplayIntvInMs = m_ReplayIntvInMs / 2;
                    playBackFeature(m_ReplayIntvInMs);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Play Fast Error:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }  
        private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The pause menu item toggles between pausing and continuing through the same feature
            // method.
            pauseContinueFeature();
        }
        /// <summary>
        /// Launch the Product Selection Window
        /// </summary>
        void LaunchProductSelWnd(int callerId)
        {
            try
            {
                // Only one product selection window exists; CloseForm clears productSelWnd when it
                // closes.
                if (productSelWnd == null)
                {
                    // callerId is used only when the window is created; if the window already
                    // exists, it keeps the caller id it was created with.
                    productSelWnd = new ProductSelWnd(callerId, this);
                    productSelWnd.MdiParent = this;
                    productSelWnd.ProductSelClosingEvent += new ProductSelWnd.ProductSelClosingEventHandler(CloseForm);
                    // Confirming a product in the window loads the receiver commands menu through
                    // LoadReceiverCmdsMenu.
                    productSelWnd.ProductSelOKEvent += new ProductSelWnd.ProductSelOKEventHandler(LoadReceiverCmdsMenu);
                    productSelWnd.Show();
                }
                else
                {
                    // A minimized product window is restored before activation.
                    if (productSelWnd.WindowState == FormWindowState.Minimized)
                    {
                        productSelWnd.WindowState = FormWindowState.Normal;
                    }
                    productSelWnd.Activate();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Product Selection Error:\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Every launch method subscribes this shared handler; it identifies the child by exact
        /// runtime type, so a subclass of one of these forms matches no branch.
        /// </summary>
        void CloseForm(object myObject, FormClosingEventArgs e)
        {
            try
            {
                #region COMMON Message Box
                // A COMMON Message Box for all Closing Windows is created from the MainFrm
                if (e.CloseReason != CloseReason.UserClosing && !m_WndClosePend)
                {
                    // Close all going processes
                    if ((this.IsComPortOpen() || dataSrc.IsReplayFileOpened()))
                    {
                        // When the close does not come from the user, for example when closing the
                        // main form closes its MDI children, an open port or replay file is shut
                        // and the user is told that the application is closing.
                        dataSrc.CloseCommPort();
                        dataSrc.CloseReplayFile();
                        if (loopItWnd != null)
                        {
                            // The loop test is stopped together with the data source it depends
                            // on.
                            loopItWnd.StopTheTest();
                        }
                        MessageBox.Show("You are closing PriraLor application", "Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Setting m_WndClosePend makes the first non-user close run this block;
                    // children closing later for the same reason skip it and show no second
                    // message.
                    m_WndClosePend = true;
                }
                #endregion
                if (myObject.GetType() == typeof(NMEAMonitorWnd))
                {
                    // Clearing the field lets the next launch create a new window.
                    nmeaMonitorWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        // The slot is reset only on a user close, so a window still open when the
                        // application shuts down keeps '1' and LoadState reopens it.
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.NMEA_Monitor] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(PanelStatusWnd))
                {
                    // The panel status window deregisters the same four sources as the data
                    // overview window.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_RMC);
                    panelStatusWnd = null;
                    
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Panel_Status] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(SignalQuality))
                {
                    // The signal quality window uses only GSA and GSV.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
                    signalQualityWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Signal_Quality] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(AzimuthElevation))
                {
                    // The azimuth and elevation window uses only GSV.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
                    azimuthElevation = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Azimuth_Elevation] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(ScatterPlot))
                {
                    // The scatter plot window uses GGA and GSA, the same pair as the charts
                    // window.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
                    scatterPlot = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Scatter_Plot] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(AboutPriraLorWnd))
                {
                    // The about window has no update sources and no status slot, so it is never
                    // restored at startup.
                    aboutJalvemexWnd = null;
                }
                else if (myObject.GetType() == typeof(UserCommandsWnd))
                {
                    userCommandsWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.User_Commands] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(DataOverviewWnd))
                {
                    // These four calls match the four registrations in LaunchDataOvervieWnd.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSV);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_RMC);
                    dataOverviewWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Data_Overview] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(DataPlots))
                {
                    // These two calls match the two registrations in LaunchDataChartsWnd.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GGA);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_GSA);
                    dataPlots = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Data_Charts] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(STMDRControlWnd))
                {
                    // The DR control window deregisters four DR sources; SRC_STM_3DGYRO is also
                    // deregistered by the gyro data view branch below.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_DRSTATE);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_DRSTEP);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_DRCAL);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_3DGYRO);
                    stmDRControlWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.STM_DR_Control] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(CustomMonitorWnd))
                {
                    // The custom monitor deregisters no sources but keeps a status slot, so it is
                    // restored at startup.
                    customMonitorWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Custom_Monitor] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(ProductSelWnd))
                {
                    // Clearing the field allows LaunchProductSelWnd to create a new window with a
                    // new caller id.
                    productSelWnd = null;
                }
                else if (myObject.GetType() == typeof(ReferencePosWnd))
                {
                    referencePosWnd = null;
                }
                else if (myObject.GetType() == typeof(LoopItWnd))
                {
                    // The loop test window has no status slot; its menu item is unticked so the
                    // menu matches the closed window.
                    loopItWnd = null;
                    this.loopItTestToolStripMenuItem.Checked = false;
                }
                else if (myObject.GetType() == typeof(MTKHostMgrWnd))
                {
                    // The host manager window deregisters no sources but keeps a status slot.
                    mtkHostMgrWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.MTK_Host_Mgr] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(NavStatesMonitorWnd))
                {
                    navStatesMonitorWnd = null;
                }
                else if (myObject.GetType() == typeof(STMDR3DGyroDataView))
                {
                    // The gyro data view deregisters both the gyro and the accelerometer sources.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_3DGYRO);
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_STM_3DACC);
                    stmDRGyroDataView = null;

                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Gyro_Data_View] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(SessionSelWnd))
                {
                    sessionSelWnd = null;
                }
                else if (myObject.GetType() == typeof(LogDataConfigWnd))
                {
                    // Clearing the field lets the logging menu create a new configuration window.
                    logDataConfigWnd = null;
                }
                else if (myObject.GetType() == typeof(FileConvWnd))
                {
                    fileConvWnd = null;
                }
                else if (myObject.GetType() == typeof(SettingsWnd))
                {
                    settingsWnd = null;
                }
                else if (myObject.GetType() == typeof(MapWnd))
                {
                    // The map window keeps a status slot and is restored at startup like the data
                    // windows.
                    mapWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.Map_Window] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(MODRControlWnd))
                {
                    // SRC_MODRIMU1T is deregistered both here and in the MODRImu1TDataView branch.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_MODRIMU1T);
                    moDRControlWnd = null;
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.MODR_Control] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(MODRSetupWnd))
                {
                    // SRC_MODRIMURAW is deregistered both here and in the MODRImuRawDataView
                    // branch.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_MODRIMURAW);
                    moDRSetupWnd = null;    
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.MODR_Setup] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(MODRImu1TDataView))
                {
                    // This is the same source that the control window branch deregisters.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_MODRIMU1T);
                    moDRImu1TDataView = null;

                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.MODR_DataView] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(MODRImuRawDataView))
                {
                    // This is the same source that the setup window branch deregisters.
                    dataSrc.DeRegisterUpdateSrc(FRONT_UPDATE_SRC.SRC_MODRIMURAW);
                    moDRImuRawDataView = null;

                    if(e.CloseReason == CloseReason.UserClosing)
                    {
                        WindowOpenStatus[(int)WND_OPEN_STS_ID.MODR_RawDataView] = (byte)'0';
                    }
                }
                else if (myObject.GetType() == typeof(JalvemexEngToolWnd))
                {
                    // The engineering tool window only has its field cleared.
                    jalvemexEngToolWnd = null;
                }
            }
            catch (Exception ex)
            {
                // A failure inside a branch stops that branch; fields and slots already changed
                // before the failure keep their new values.
                MessageBox.Show("Closing Error Error:\n" + ex.Message, "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        ///  Called, if Products in the Menubar is chosen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void productsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The products menu identifies itself to the selection window with the PRODUCTSEL
            // caller id.
            LaunchProductSelWnd((int)PROD_SELECTOR_ID.PRODUCTSEL);
        }
        #region ********************* Set and Get Registry-Entry ************************
        /// <summary>
        /// The key parameter is read only when SettingConfig.UseRegistry is true; otherwise the
        /// table comes from the XML settings file.
        /// </summary>
        private void LoadState(object sender, RegistryKey key)
        {
            int count1;
            int i;

            // Initialize Array
            byte[] WindowOpenStatusTemp = new byte[50];

            // Open Window Start Status
            if (SettingConfig.UseRegistry)
            {
                // GetValue returns the 50-byte default array when the value is missing; a stored
                // value that is not a byte array makes the cast throw, and nothing in this method
                // catches it.
                WindowOpenStatusTemp = (byte[])key.GetValue("WndOpenStates", WindowOpenStatusTemp);
            }
            else
            {
                String myConfigFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                XmlDocument xmldoc = SettingConfig.GetXMLDocument(myConfigFileName);
                if (xmldoc != null)
                {
                    // The document is loaded from the settings file before the WndOpenStates entry
                    // is read.
                    xmldoc.Load(myConfigFileName);
                    String wndOpenStates = XMLConfig.ReadFromConfigFile(xmldoc, "WndOpenStates");
                    // The entry is stored as a string of '0' and '1' characters, and UTF-8
                    // encoding gives one byte per such character, the same layout as the registry
                    // array.
                    WindowOpenStatusTemp = System.Text.Encoding.UTF8.GetBytes(wndOpenStates);
                    SettingConfig.CloseXMLDocument(xmldoc);
                }
            }
            // Only the first 17 slots are restored: a 12-character value copies slots 0 to 11 and
            // the loop below writes '0' into slots 12 to 16, while the 50-byte default is cut at
            // 17.
            int sizeOfArray = WindowOpenStatusTemp.Length;
            int numWindows;
          
            if (sizeOfArray < 17)
                numWindows = sizeOfArray; // Restore array and windows
            else
                numWindows = 17; // Restore array and windows and fix user manual array
            for (count1 = 0; count1 < numWindows; count1++)
            {
                WindowOpenStatus[count1] = WindowOpenStatusTemp[count1];
            }
            // count1 still holds the number of slots copied, so the padding continues from the
            // first slot that was not restored.
            if (count1 < 17) // Fix user manual array
            {
                for (; count1 < 17; count1++)
                {
                    WindowOpenStatus[count1] = (byte)'0'; // Clear the rest of the user manual array
                }
            }

            // Windows whose slot holds '1' are launched in slot order, so the stacking order at
            // startup follows the WND_OPEN_STS_ID numbering.
            for (i = 0; i < 17; i++)
            {
                if (WindowOpenStatus[i] == (byte)'1')
                {
                    switch (i)
                    {
                        // Each case compares the loop index with the enum value, so slot positions
                        // in the stored string must keep matching WND_OPEN_STS_ID.
                        case (byte)WND_OPEN_STS_ID.Panel_Status: // 0
                            LaunchPanelStatusWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.NMEA_Monitor:
                            LaunchNMEAMonitorWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.Signal_Quality:
                            LaunchSignalQualityWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.Azimuth_Elevation:
                            LaunchAzimuthElevationWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.Scatter_Plot:
                            LaunchScatterPlotWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.Data_Overview:
                            // Relaunching sets the slot to '1' again, which leaves the restored
                            // table unchanged.
                            LaunchDataOvervieWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.Data_Charts:
                            LaunchDataChartsWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.User_Commands:
                            LaunchUserCmdsWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.STM_DR_Control:
                            LaunchDRControlWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.Gyro_Data_View:
                            LaunchGyroDataView();
                            break;
                        case (byte)WND_OPEN_STS_ID.Custom_Monitor:
                            LaunchCustomMonitorWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.MTK_Host_Mgr:
                            LaunchMTKHostMgrWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.Map_Window:
                            LaunchMapWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.MODR_Control:
                            LaunchMODRControlWnd();
                            break;
                        case (byte)WND_OPEN_STS_ID.MODR_Setup:
                            LaunchMODRSetup();
                            break;
                        case (byte)WND_OPEN_STS_ID.MODR_DataView:
                            LaunchImu1TDataView();
                            break;
                        case (byte)WND_OPEN_STS_ID.MODR_RawDataView:
                            LaunchImuGyroDataView();
                            break;
                    }
                }
            }
            // Once the settings file exists, or CreateXMLFileNew succeeds in creating it,
            // UseRegistry is switched off so later loads read the XML file; creation is attempted
            // only when the file is missing.
            String tempStr = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            if (File.Exists(tempStr) || CreateXMLFileNew(tempStr))
            {
                    SettingConfig.UseRegistry = false;
            }
        }
        /// <summary>
        /// Writes the window status table to the XML settings file; the key parameter is not read
        /// here.
        /// </summary>
        private void SaveState(object sender, RegistryKey key)
        {
            // Free the Session Registry for other App instances
            RegiControl.SetSessionIDBusy(RegiControl.m_SessionID, false);

            // Save the Defined Status
            String myConfigFileName = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
            // UTF-8 decoding turns each status byte back into a character, so the '0' and '1'
            // bytes become the text that LoadState turns back into bytes.
            string wndOpenStates = System.Text.Encoding.UTF8.GetString(WindowOpenStatus);

            // Nothing is written when GetXMLDocument returns null.
            XmlDocument xmldoc = SettingConfig.GetXMLDocument(myConfigFileName);
            if (xmldoc != null)
            {
                xmldoc.Load(myConfigFileName);
                // The entry is written into the loaded document and the document is saved back to
                // the same file.
                XMLConfig.WriteToConfigFile(xmldoc, "WndOpenStates", wndOpenStates);
                xmldoc.Save(myConfigFileName);
                SettingConfig.CloseXMLDocument(xmldoc);
            }
            // In an engineering run the IE emulation setting for this module is reset on exit.
            if (m_EngConfigRun)
            {
                RegiControl.ResetIEEmulation(m_ModuleFullName);
            }
        }
        #endregion
        #region ************************ Initialize Main Form ************************
        /// <summary>
        /// Called by MainForm
        /// </summary>
        void InitModules()
        {
            // An engineering run shows the navigation state test and the engineering tools menus;
            // a normal run hides the engineering tools.
            if (m_EngConfigRun)
            {
                navStateTestToolStripMenuItem.Visible = true;
                navStateTestToolStripMenuItem.Enabled = true;
                engineeringToolsToolStripMenuItem.Visible = true;
                engineeringToolsToolStripMenuItem.Enabled = true;               
                string tempTitleStr = "PriraLor 2.1.6";
                string newTitleStr;
                // A trailing period would be stripped from the title; this literal ends in '6', so
                // the else branch runs and the title becomes "PriraLor 2.1.6_Eng".
                if (tempTitleStr[tempTitleStr.Length - 1] == '.')
                {
                    newTitleStr = tempTitleStr.Substring(0, (tempTitleStr.Length - 1));
                }
                else
                {
                    newTitleStr = "PriraLor 2.1.6";
                }
                this.Text = newTitleStr + "_Eng";
            }
            else
            {
                this.Text = "PriraLor 2.1.6";
                engineeringToolsToolStripMenuItem.Visible = false;
            }
            string titleStr = this.Text; //m_AppTitleStr is public, used by the Title of the UserCommandsWnd
            // The title is read after the branch above, so in an engineering run the _Eng suffix
            // is part of m_AppTitleStr and of the title passed to DataSrc.
            m_AppTitleStr = titleStr;
            
            /***** Initialize Data Source *****/
            dataSrc = new DataSrc(this, titleStr);
            // InitDataSrc runs before the three event subscriptions below, so any of these events
            // raised during it reaches none of the handlers.
            dataSrc.InitDataSrc(m_EngConfigRun);
            // A successful connection starts the features through StartFeatures.
            dataSrc.ConnectToGPSOKEvent += new DataSrc.ConnectToGPSOKEventHandler(StartFeatures);  //This is done by Event only!
            // Product selection requests from the data source go to ConnSelectProduct.
            dataSrc.SelProductEvent += new DataSrc.SelProductEvHandler(ConnSelectProduct);
            dataSrc.ReplayFileCloseEvent += new DataSrc.ReplayFileCloseEvHandler(ReplayFileClosed);//This is done by Event only!
            /***** Define Delegates *****/
            WriteRcTBoxRxEvent = new WriteRcTBoxRxDel(this.WriteRcTBoxRx);
            // Each of these fields holds a delegate bound to a method of this form, so code that
            // holds the field can call that method.
            WriteRcTBoxCustomEvent = new WriteRcTBoxCustomDel(WriteRcTBoxCustom);
            UpdateAllWindowsEvent = new UpdateAllWindowsDel(UpdateAllWindows);
            UpdateAllWindowsByPropNmeaEvent = new UpdateAllWindowsByPropNmeaDel(UpdateAllWindowsByPropNMEA);
            SetAutoModuleDetEvent = new SetAutoModuleDetDel(this.SetAutoModuleDet);

            PostNavStatesEvent = new PostNavStatesDel(PostNavStates);
            PostNavInfoEvent = new PostNavInfoDel(PostNavInfo);
            PostTrkInfoEvent = new PostTrkInfoDel(PostTrkInfo);
            ConfigureSigMuteEvent = new ConfigureSigMuteDel(ConfigureSigMute);
            PosFixTTFFEvent = new PosFixTTFFDel(SetPosFixTTFF);
            ImportPropSpecMessageEvent = new ImportPropSpecMessageDel(ImportPropSpecMessage);
            DllOutputDbgEvent = new DllOutputDbgMsgDel(DllOutputDbg);
            

            EpoProgBrStepEvent = new EpoProgBrStepDel(EpoProgBrUpdateStep);
            ClearEpoStatusDispEvent = new ClearEpoStatusDispDel(ClearEpoStatusDisp);
            SetFileDLProtoEvent = new SetFileDLProtoDel(SetFileDLProtocol);
            QueryEPOStatusEvent = new QueryEPOStatusDel(QueryEPOStatus);

            SetAutoDetBaudEvent = new SetAutoDetBaudDel(SetAutoDetBaud);

            // The engineering file close routine is reachable through CloseEngFilesEvent like the
            // other delegates.
            CloseEngFilesEvent = new CloseEngFilesDel(CloseEngFilesFeature);

            /***** Backup references to NMEAParser32 (FW3.x) in DataSrc *****/
            m_NMEAParser32 = DataSrc.m_NMEAParser32;
            /***** Initial Commands *****/  
            PriraLorFuncs.InitStartCommands();

            /***** Timer for GSV NMEA *****/
            TID_GSV_TIMEOUT = new System.Windows.Forms.Timer();
            // Both timers deliver their Tick to the same OnTimer handler, which receives the
            // firing timer as sender; their intervals are not set here, and TID_GSV_TIMEOUT is the
            // timer that the replay speed handlers stop.
            TID_GSV_TIMEOUT.Tick+=new EventHandler(OnTimer);

            /***** Timer for 200 ms NMEA *****/  
            TID_200MS_TIMEOUT = new System.Windows.Forms.Timer();
            TID_200MS_TIMEOUT.Tick+=new EventHandler(OnTimer);

            /***** Other *****/
            productSelWnd = null;
            // Automatic module detection starts switched off.
            setAutoDet = false;
            // m_ModNameSelOrDetected starts as 32 NUL characters, not an empty string, so its
            // Length is 32 until it is replaced.
            m_ModNameSelOrDetected = new string('\0', 32);
            m_ModSelOrDetected = false;
            // The reference latitude, longitude and default flag are filled through out
            // parameters.
            LoadRefPosDefaults(out m_RefLat, out m_RefLon, out m_RefAsDef);
            // Replay stop state and fix type start as invalid.
            m_StopPlayState = STOP_PLAY_STATE.STOP_PLAY_INVALID;
            m_NewTTFFTime = 0;
            m_FixType = NMEA_GGA_FIXTYPE.FIXTYPE_INVALID;
            m_NavStateTestOn = false;

            // These strings start filled with 80 or 160 NUL characters, so their Length is above
            // zero from the start, which the Length > 0 checks in the disconnect handler treat as
            // text present.
            m_ModSelectStr = new string('\0', 80);
            m_StatusInfoStr = new string('\0', 80);
            m_LogMsgFileName = new string('\0', 80);
            m_LogMsgStatusStr = new string('\0', 160);
            m_LogRawDataFileName = new string('\0', 80);
            m_LogRawDataStatusStr = new string('\0', 160);
            m_LogEngSatsInfoFileName = new string('\0', 80);
            m_LogEngSatsInfoStatusStr = new string('\0', 160);
            m_LogEngPosStatsFileName = new string('\0', 80);
            m_ReplayFileName = new string('\0', 80);
            m_ReplayStatusStr = new string('\0', 160);
            m_NavTestFileName = new string('\0', 80);
        }
        #endregion
    }
}
