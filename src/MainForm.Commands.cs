using System;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace PriraLor
{
    public partial class MainForm : Form
    {
        #region Button Operations

        /*****************************************************************************
        * FUNCTION: PerformBuiltInTests
        *
        * DESCRIPTION: Control function handles button actions for hot start and cold
        *              start.  Runs the module tests to restart positioning and
        *              clears the GUI for next set of messages to display on plots and
        *              satellite views.
        *
        * RETURNS: void
        *
        * NOTES: None
        ****************************************************************************/
        private void PerformBuiltInTests(int startType, bool updateHist, bool armTime)
        {
            try
            {
                // Checked first so that, with the port closed, nothing is reset: the TTFF timer
                // and fix type keep their last values and no module lookup happens.
                if (!IsComPortOpen())
                {
                    MessageBox.Show("COM port is not open.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Cleared before the command is looked up. If the module turns out to be unknown
                // and the method returns, the timer stays at 0 and the fix type stays invalid even
                // though nothing was sent.
                m_NewTTFFTime = 0; // Reset the timer
                // Starting from FIXTYPE_INVALID keeps the fix from before the restart from
                // carrying over into the new run.
                m_FixType = NMEA_GGA_FIXTYPE.FIXTYPE_INVALID;

                // startType picks a slot in the per-vendor start list; GetTestCommand describes
                // the fallback that applies to 3, 4 and 5.
                string startCmd = GetTestCommand(startType, m_ModNameSelOrDetected);
                if (startCmd == null)
                {
                    MessageBox.Show("Module has not been selected or auto detected.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // armTime is passed on unchanged. A null return means nothing is logged, but the
                // views below are still cleared.
                string cmdSent = BuildCmdAndSend(startCmd, armTime);
                if (cmdSent != null)
                {
                    // Example: a sent command of $PMTK104 is logged as "Sent >>>: $PMTK104".
                    string frmtCmdSent = String.Format("Sent >>>: {0}", cmdSent);
                    dataSrc.LogCmdToFiles(frmtCmdSent);
                }

                // Runs whether or not BuildCmdAndSend returned a string, and is given the
                // looked-up command rather than the sent text. The plots and satellite views are
                // cleared on every path that reaches this point.
                RestartModuleClearViewPlots(startCmd);
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, send, log or clear ends up here and is only
                // displayed; the timer and fix type stay reset.
                MessageBox.Show("PerformBuiltInTests Error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }//End of PerformBuiltInTests()

        /*****************************************************************************
        * FUNCTION: GetTestCommand(int, string)
        * 
        * DESCRIPTION: Gets the test start string from the protocol file.
        *              
        * RETURNS: A test command or null
        *
        * NOTES: None.
        ****************************************************************************/
        private string GetTestCommand(int testType, string moduleName)
        {
            //rest the command string
            string testCmd = null;
            // i is shared by the three search loops, and its value after a loop is not used.
            int i = 0;

            // The vendor comes from the module name alone; a name that maps to none of the three
            // vendors below leaves testCmd null, which PerformBuiltInTests reports as no module
            // selected.
            MODULE_SEL_TYPE modType = dataSrc.GetChipsetVendor(moduleName);

            // testType is used as a direct index into the vendor's start list, so the order of
            // entries in that list decides which start each button produces. Example: testType 1
            // against a four-entry list returns entry 1.
            if (modType == MODULE_SEL_TYPE.TYPE_SIRF)
            {
                //if not up to the hot start then
                if (testType < PriraLorFuncs.SiRFStartCmdList.Count)
                {
                    //this puts the correct string that the dll tool will need
                    testCmd = PriraLorFuncs.SiRFStartCmdList[testType].ToString();
                }
                else if (testType == 3)
                {
                    // This branch is reached only when the SiRF list holds 3 or fewer entries, so
                    // index 3 does not exist and the command is looked up by its text instead.
                    // Example: a three-entry list that contains the string below yields that entry
                    // for testType 3, wherever it sits.
                    for (i = 0; i < PriraLorFuncs.SiRFStartCmdList.Count; ++i)
                    {
                        if (PriraLorFuncs.SiRFStartCmdList[i] == "$PSRF101,0,0,0,0,0,0,12,8")
                        {
                            testCmd = PriraLorFuncs.SiRFStartCmdList[i].ToString();
                            // The first matching entry wins and later duplicates are never
                            // examined; with no match, testCmd stays null.
                            break;
                        }
                    }
                }
            }
            else if (modType == MODULE_SEL_TYPE.TYPE_STM)
            {
                // Same index rule as the SiRF branch, applied to the STM list.
                if (testType < PriraLorFuncs.STMStartCmdList.Count)
                {
                    testCmd = PriraLorFuncs.STMStartCmdList[testType].ToString();
                }
                else if (testType == 4)
                {
                    // The text fallback here is tied to testType 4 and runs only when the STM list
                    // holds 4 or fewer entries; with five or more entries, index 4 is taken
                    // directly above.
                    for (i = 0; i < PriraLorFuncs.STMStartCmdList.Count; ++i)
                    {
                        if (PriraLorFuncs.STMStartCmdList[i] == "$PSTMSRR")
                        {
                            testCmd = PriraLorFuncs.STMStartCmdList[i].ToString();
                            // The first matching entry is taken and the search stops; no match
                            // leaves testCmd null.
                            break;
                        }
                    }
                }
            }
            else if (modType == MODULE_SEL_TYPE.TYPE_MTK)
            {
                // Same index rule as the SiRF branch, applied to the MTK list.
                if (testType < PriraLorFuncs.MTKStartCmdList.Count)
                {
                    testCmd = PriraLorFuncs.MTKStartCmdList[testType].ToString();
                }
                else if (testType == 5)
                {
                    // The text fallback here is tied to testType 5 and runs only when the MTK list
                    // holds 5 or fewer entries; with six or more entries, index 5 is taken
                    // directly above.
                    for (i = 0; i < PriraLorFuncs.MTKStartCmdList.Count; ++i)
                    {
                        if (PriraLorFuncs.MTKStartCmdList[i] == "$PMTK104")
                        {
                            testCmd = PriraLorFuncs.MTKStartCmdList[i].ToString();
                            // Stops at the first matching entry; if none matches, null is
                            // returned.
                            break;
                        }
                    }
                }
            }

            // Null here means one of these: the vendor is not SiRF, STM or MTK; testType is past
            // the end of the list and is not that vendor's fallback number; or the fallback text
            // is not in the list.
            return testCmd;

        }//End of GetTestCommand()

        /*****************************************************************************
        * FUNCTION: GetHostCmdPerModule
        *
        * DESCRIPTION: Get a command for the specified module with specified type.
        *
        * RETURNS: Found command.
        *
        * NOTES: None.
        ****************************************************************************/
        private string GetHostCmdPerModule(int cmdType, MODULE_SEL_TYPE modType)
        {
            // Null is the answer for any vendor or cmdType not matched below.
            string frmtCmd = null;

            // Only STM and MTK have host command lists. Every other vendor, SiRF included, gets
            // null.
            switch(modType)
            {
                case MODULE_SEL_TYPE.TYPE_STM:
                    // A null list yields a null result rather than an exception.
                    if (null != PriraLorFuncs.STMHostCmdList)
                    {
                        // STM answers only cmdType 0, and any other value returns null. The list
                        // must still hold at least one entry, or the indexer throws.
                        if (cmdType == 0)
                            frmtCmd = PriraLorFuncs.STMHostCmdList[0].ToString();
                    }
                    break;
                case MODULE_SEL_TYPE.TYPE_MTK:
                    if (null != PriraLorFuncs.MTKHostCmdList)
                    {
                        // The accepted range is 0 to 5 inclusive, so the MTK list must hold at
                        // least six entries for cmdType 5 to resolve; values outside the range
                        // return null.
                        if (cmdType >= 0 && cmdType <= 5)
                            frmtCmd = PriraLorFuncs.MTKHostCmdList[cmdType].ToString();
                    }
                    break;
            }

            // There is no try block here, so an exception from a list that is too short reaches
            // the caller.
            return frmtCmd;

        }//End of GetHostCmdPerModule()

        #endregion

        #region Main Menu Control

        /*****************************************************************************
        * FUNCTION: aboutMenuItem_Click
        * 
        * DESCRIPTION: Event processor creates an About window if not already open.
        *              If open, window is brought to top and given focus. 
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one About window at a time: a new one is built only while the field is
                // null; otherwise the open one just gets focus, and a minimized one is not
                // restored here.
                if (aboutJalvemexWnd == null)
                {
                    aboutJalvemexWnd = new AboutPriraLorWnd();
                    // Hooked before Show so that closing the window is reported to CloseForm from
                    // the moment it is visible.
                    aboutJalvemexWnd.AboutPriraLorWndClosingEvent += new AboutPriraLorWnd.AboutPriraLorWndClosingEvHandler(CloseForm);
                    // Shown modeless and without an MDI parent, unlike the User Commands window,
                    // and no WindowOpenStatus slot is set for it here.
                    aboutJalvemexWnd.Show();
                }
                else
                    aboutJalvemexWnd.Focus();
            }
            catch (Exception ex)
            {
                // Creation and display errors are shown and swallowed; the menu stays usable.
                MessageBox.Show("About Error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }//End of aboutMenuItem_Click()

        /*****************************************************************************
        * FUNCTION: exitMenuItem_Click
        * 
        * DESCRIPTION: Event processor to exit the priralor application.  
        *              Close() handles a lot of shutdown cleanup.     
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, so the shutdown work attached to them runs
            // here just as it does for the title-bar close button.
            Close();
        }

        #endregion

        #region UI Control

        /*****************************************************************************
        * FUNCTION: helpToolStripButton_Click
        * 
        * DESCRIPTION: Event processor to load a pdf file to the default web
        *              browser if one is installed.  View > Users Manual and
        *              toolbar have identical operations.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            // Shares LoadUsersManual with View > Users Manual so both entry points behave the
            // same.
            LoadUsersManual();

        }//End of helpToolStripButton_Click()

        #endregion

        #region User Commands

        /*****************************************************************************
        * FUNCTION: LaunchUserCmdsWnd
        * 
        * DESCRIPTION: Create a UserCommandsWnd object if one is not open.   
        *              
        * RETURNS: void.
        *
        * NOTES: None.
        ****************************************************************************/
        private void LaunchUserCmdsWnd()
        {
            // Create a User Commands window if one isn't already open
            try
            {
                // Only one User Commands window at a time: a new one is built only while the field
                // is null; otherwise the existing one is restored and activated.
                if (userCommandsWnd == null)
                {
                    userCommandsWnd = new UserCommandsWnd();
                    // Must be set before Show. WinForms throws ArgumentException if MainForm is
                    // not an MDI container, and that lands in the catch below.
                    userCommandsWnd.MdiParent = this; // Sets the parent to MainForm
                    // Subscribed before Show so that a close right after opening is still reported
                    // to CloseForm.
                    userCommandsWnd.UserCommandsClosingEvent += new UserCommandsWnd.UserCommandsClosingEvHandler(CloseForm);
                    // Shown modeless as an MDI child, so MainForm stays usable while it is open.
                    userCommandsWnd.Show();
                    // Marked open only after Show returns. If Show throws, the field is already
                    // set but this status slot is not.
                    WindowOpenStatus[(int)UI_WND_TYPE.UserCommandsWnd_TYPE] = (int)WND_OPEN_CLOSE_STATE.UI_WND_IS_OPEN;
                }
                else
                {
                    // Check if user minimized the window
                    if(userCommandsWnd.WindowState == FormWindowState.Minimized)
                        userCommandsWnd.WindowState = FormWindowState.Normal; // Bring it back up

                    // Bring the window to front and give it focus
                    userCommandsWnd.Activate();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or showing the window is only displayed; the field
                // may already hold the new window by then.
                MessageBox.Show("Create User Commands Error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }//End of LaunchUserCmdsWnd()

        /*****************************************************************************
        * FUNCTION: UserCmdsCreate_Click
        * 
        * DESCRIPTION: Event processor Launches the User Commands Window.  
        *              Uses the same code as LaunchUserCmdsWnd().
        *              
        * RETURNS: void.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdsCreate_Click(object sender, EventArgs e)
        {
            // Same path as LaunchUserCmdsWnd, so the single-window rule applies to the menu item
            // as well.
            LaunchUserCmdsWnd();

        }//End of UserCmdsCreate_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdsLoad_Click
        * 
        * DESCRIPTION: Event processor opens a file explorer to provide for file
        *              selection for loading user commands.  If file does exist
        *              it is read and the data is used to create a menu.  The previously
        *              used path is placed in the config Xml file for use the next
        *              time this function is invoked.
        *              
        * RETURNS: void.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdsLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Pass in preferences for load and save file dialogs
                openUserCmdsDlg.InitialDirectory = m_DefaultCmdsPath; // Set by loading config file
                // There are two filter entries. FilterIndex is one-based, so the 1 below selects
                // the xml entry.
                openUserCmdsDlg.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                openUserCmdsDlg.FilterIndex = 1;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes; the folder to reopen next time is kept in m_DefaultCmdsPath instead.
                openUserCmdsDlg.RestoreDirectory = true;
                // This is the default name shown in the file box of the dialog, not a path.
                openUserCmdsDlg.FileName = "UserCommandsFile";

                // Stays empty if the dialog is cancelled, and in that case nothing below runs.
                string loadedUserCmdsFile = ""; // Nothing at this time
                // Modal call: the method waits here until the user picks a file or cancels.
                if (openUserCmdsDlg.ShowDialog() == DialogResult.OK)
                {
                    //Get the file to open.
                    using (System.IO.Stream userCmdsStream = openUserCmdsDlg.OpenFile())
                    if (userCmdsStream != null)
                    {
                        // OpenFile has already opened the chosen file read-only, so a file that
                        // cannot be opened throws before this point, leaving the config and the
                        // menus as they were.
                        loadedUserCmdsFile = openUserCmdsDlg.FileName;
                        
                        // For convenience to navigate to some files, change the path
                        // being used in the file explorer
                        m_DefaultCmdsPath = PriraLorFuncs.ExtractPathFromName(loadedUserCmdsFile);

                        // Get the location of the config file and save the path
                        string configFile = SettingConfig.GetConfigFileNameWithPath(XMLFileType.SETTINGS_File);
                        // The document returned here is reloaded from the same file on the next
                        // line, so the write below applies to what is on disk at this moment.
                        XmlDocument xmlDoc = SettingConfig.GetXMLDocument(configFile);
                        if (null != xmlDoc)
                        {
                            xmlDoc.Load(configFile);
                            // The path is stored before the command file is parsed, so a file that
                            // fails to parse still becomes the remembered folder.
                            XMLConfig.WriteToConfigFile(xmlDoc, "DefaultCmdsPath", m_DefaultCmdsPath);
                            // Save rewrites the whole settings file, not just the one entry.
                            xmlDoc.Save(configFile);
                            SettingConfig.CloseXMLDocument(xmlDoc); // Done with it, release it
                        }

                        // Reload the menus with the newly chosen user commands
                        ClearUserCmdsMenu(); // Release current menu items first
                        // The file is parsed by name, not through the stream above. That stream
                        // stays open until this call returns, because the using statement covers
                        // the whole if block. If parsing throws, the items cleared just before are
                        // not put back.
                        XMLUserCmdsParserLoadMenu(loadedUserCmdsFile);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers dialog, config and parse failures alike; config changes already saved are
                // not undone.
                MessageBox.Show("Load User Commands Error:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }//End of UserCmdsLoad_Click()

        #endregion

        #region Basic Command Control

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem0_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 0.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem0_Click(object sender, EventArgs e)
        {
            // The NMEA item and its description item both route here. The sender is never used, so
            // it makes no difference which of the two was clicked.
            SendBasicCmdItem0(sender, e);

        }//End of BasicCmdNMEAItem0_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem0_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 0.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem0_Click(object sender, EventArgs e)
        {
            // Sends the text of the NMEA item, not this description item's own text.
            SendBasicCmdItem0(sender, e);

        }//End of BasicCmdDescrItem0_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem0
        * 
        * DESCRIPTION: Command processor for basic commands from the first item.  Calls
        *              the same command processor that is used when a button is pressed
        *              on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem0(Object sender, EventArgs e)
        {
            try
            {
                // Text is read at click time, so what goes out is whatever was last placed in
                // BasicCmdNMEAItem0; an empty Text is passed on unchecked.
                string frmtCmd = BasicCmdNMEAItem0.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                // The message names the method and MainForm's full type, so an error can be traced
                // to this item among the twenty alike.
                MessageBox.Show("SendBasicCmdItem0: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem0()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem1_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 1.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem1_Click(object sender, EventArgs e)
        {
            // The sender is ignored, so this handler and BasicCmdDescrItem1_Click produce the same
            // send.
            SendBasicCmdItem1(sender, e);

        }//End of BasicCmdNMEAItem1_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem1_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 1.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem1_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem1's text, not the text of the description item.
            SendBasicCmdItem1(sender, e);

        }//End of BasicCmdDescrItem1_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem1
        * 
        * DESCRIPTION: Command processor for basic commands from the second item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem1(Object sender, EventArgs e)
        {
            try
            {
                // Read when clicked, so a later change to this item's Text changes what is sent,
                // with no check for empty.
                string frmtCmd = BasicCmdNMEAItem1.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                // Errors from sending are shown and swallowed; nothing is retried.
                MessageBox.Show("SendBasicCmdItem1: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem1()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem2_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 2.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem2_Click(object sender, EventArgs e)
        {
            // This handler only forwards; all sending goes through SendBasicCmdItem2.
            SendBasicCmdItem2(sender, e);

        }//End of BasicCmdNMEAItem2_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem2_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 2.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem2_Click(object sender, EventArgs e)
        {
            // The description item carries no command of its own; the NMEA item's text is used.
            SendBasicCmdItem2(sender, e);

        }//End of BasicCmdDescrItem2_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem2
        * 
        * DESCRIPTION: Command processor for basic commands from the third item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem2(Object sender, EventArgs e)
        {
            try
            {
                // Whatever BasicCmdNMEAItem2 shows at this moment is sent exactly as it is.
                string frmtCmd = BasicCmdNMEAItem2.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem2: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem2()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem3_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 3.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem3_Click(object sender, EventArgs e)
        {
            // This forwards with the sender unused; the result is identical to clicking the
            // description item.
            SendBasicCmdItem3(sender, e);

        }//End of BasicCmdNMEAItem3_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem3_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 3.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem3_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem3's text.
            SendBasicCmdItem3(sender, e);

        }//End of BasicCmdDescrItem3_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem3
        * 
        * DESCRIPTION: Command processor for basic commands from the fourth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem3(Object sender, EventArgs e)
        {
            try
            {
                // The command is the current Text of BasicCmdNMEAItem3, passed on without trimming
                // or checking.
                string frmtCmd = BasicCmdNMEAItem3.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem3: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem3()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem4_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 4.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem4_Click(object sender, EventArgs e)
        {
            // Forwards only; both item 4 entries end in SendBasicCmdItem4.
            SendBasicCmdItem4(sender, e);

        }//End of BasicCmdNMEAItem4_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem4_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 4.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem4_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendBasicCmdItem4(sender, e);

        }//End of BasicCmdDescrItem4_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem4
        * 
        * DESCRIPTION: Command processor for basic commands from the fifth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem4(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time, so the text last assigned to BasicCmdNMEAItem4 is what goes
                // out.
                string frmtCmd = BasicCmdNMEAItem4.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem4: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem4()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem5_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 5.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem5_Click(object sender, EventArgs e)
        {
            // The sender is ignored, so this matches the description click exactly.
            SendBasicCmdItem5(sender, e);

        }//End of BasicCmdNMEAItem5_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem5_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 5.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem5_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem5's text.
            SendBasicCmdItem5(sender, e);

        }//End of BasicCmdDescrItem5_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem5
        * 
        * DESCRIPTION: Command processor for basic commands from the sixth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem5(Object sender, EventArgs e)
        {
            try
            {
                // The current Text of BasicCmdNMEAItem5 is sent unchanged, with no empty check
                // here.
                string frmtCmd = BasicCmdNMEAItem5.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem5: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem5()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem6_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 6.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem6_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for item 6.
            SendBasicCmdItem6(sender, e);

        }//End of BasicCmdNMEAItem6_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem6_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 6.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem6_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendBasicCmdItem6(sender, e);

        }//End of BasicCmdDescrItem6_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem6
        * 
        * DESCRIPTION: Command processor for basic commands from the seventh item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem6(Object sender, EventArgs e)
        {
            try
            {
                // Whatever BasicCmdNMEAItem6 holds when clicked is sent as it is.
                string frmtCmd = BasicCmdNMEAItem6.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem6: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem6()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem7_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 7.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem7_Click(object sender, EventArgs e)
        {
            // Forwards only; the sender plays no part.
            SendBasicCmdItem7(sender, e);

        }//End of BasicCmdNMEAItem7_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem7_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 7.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem7_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem7's text.
            SendBasicCmdItem7(sender, e);

        }//End of BasicCmdDescrItem7_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem7
        * 
        * DESCRIPTION: Command processor for basic commands from the eighth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem7(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from BasicCmdNMEAItem7, without trimming.
                string frmtCmd = BasicCmdNMEAItem7.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem7: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem7()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem8_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 8.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem8_Click(object sender, EventArgs e)
        {
            // Both item 8 entries end up in SendBasicCmdItem8.
            SendBasicCmdItem8(sender, e);

        }//End of BasicCmdNMEAItem8_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem8_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 8.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem8_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this one's.
            SendBasicCmdItem8(sender, e);

        }//End of BasicCmdDescrItem8_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem8
        * 
        * DESCRIPTION: Command processor for basic commands from the ninth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem8(Object sender, EventArgs e)
        {
            try
            {
                // The command is BasicCmdNMEAItem8's current Text, sent unchanged.
                string frmtCmd = BasicCmdNMEAItem8.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem8: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem8()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem9_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 9.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem9_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendBasicCmdItem9(sender, e);

        }//End of BasicCmdNMEAItem9_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem9_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 9.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem9_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem9's text.
            SendBasicCmdItem9(sender, e);

        }//End of BasicCmdDescrItem9_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem9
        * 
        * DESCRIPTION: Command processor for basic commands from the tenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem9(Object sender, EventArgs e)
        {
            try
            {
                // Whatever BasicCmdNMEAItem9 shows at click time is sent.
                string frmtCmd = BasicCmdNMEAItem9.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem9: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem9()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem10_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 10.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem10_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for item 10.
            SendBasicCmdItem10(sender, e);

        }//End of BasicCmdNMEAItem10_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem10_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 10.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem10_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendBasicCmdItem10(sender, e);

        }//End of BasicCmdDescrItem10_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem10
        * 
        * DESCRIPTION: Command processor for basic commands from the eleventh item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem10(Object sender, EventArgs e)
        {
            try
            {
                // The current Text of BasicCmdNMEAItem10 is passed on without an empty check.
                string frmtCmd = BasicCmdNMEAItem10.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem10: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem10()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem11_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 11.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem11_Click(object sender, EventArgs e)
        {
            // Forwards only; both item 11 entries behave the same.
            SendBasicCmdItem11(sender, e);

        }//End of BasicCmdNMEAItem11_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem11_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 11.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem11_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem11's text.
            SendBasicCmdItem11(sender, e);

        }//End of BasicCmdDescrItem11_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem11
        * 
        * DESCRIPTION: Command processor for basic commands from the twelfth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem11(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from BasicCmdNMEAItem11.
                string frmtCmd = BasicCmdNMEAItem11.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem11: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem11()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem12_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 12.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem12_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendBasicCmdItem12(sender, e);

        }//End of BasicCmdNMEAItem12_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem12_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 12.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem12_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this one's.
            SendBasicCmdItem12(sender, e);

        }//End of BasicCmdDescrItem12_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem12
        * 
        * DESCRIPTION: Command processor for basic commands from the thirteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem12(Object sender, EventArgs e)
        {
            try
            {
                // BasicCmdNMEAItem12's current Text is sent as it is.
                string frmtCmd = BasicCmdNMEAItem12.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem12: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem12()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem13_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 13.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem13_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for item 13.
            SendBasicCmdItem13(sender, e);

        }//End of BasicCmdNMEAItem13_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem13_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 13.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem13_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem13's text.
            SendBasicCmdItem13(sender, e);

        }//End of BasicCmdDescrItem13_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem13
        * 
        * DESCRIPTION: Command processor for basic commands from the fourteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem13(Object sender, EventArgs e)
        {
            try
            {
                // Whatever BasicCmdNMEAItem13 holds when clicked is sent unchanged.
                string frmtCmd = BasicCmdNMEAItem13.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem13: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem13()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem14_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 14.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem14_Click(object sender, EventArgs e)
        {
            // Forwards only.
            SendBasicCmdItem14(sender, e);

        }//End of BasicCmdNMEAItem14_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem14_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 14.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem14_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendBasicCmdItem14(sender, e);

        }//End of BasicCmdDescrItem14_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem14
        * 
        * DESCRIPTION: Command processor for basic commands from the fifteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem14(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from BasicCmdNMEAItem14, with no empty check here.
                string frmtCmd = BasicCmdNMEAItem14.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem14: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem14()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem15_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 15.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem15_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendBasicCmdItem15(sender, e);

        }//End of BasicCmdNMEAItem15_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem15_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 15.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem15_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem15's text.
            SendBasicCmdItem15(sender, e);

        }//End of BasicCmdDescrItem15_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem15
        * 
        * DESCRIPTION: Command processor for basic commands from the sixteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem15(Object sender, EventArgs e)
        {
            try
            {
                // BasicCmdNMEAItem15's current Text is what goes out.
                string frmtCmd = BasicCmdNMEAItem15.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem15: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem15()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem16_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 16.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem16_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for item 16.
            SendBasicCmdItem16(sender, e);

        }//End of BasicCmdNMEAItem16_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem16_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 16.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem16_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this one's.
            SendBasicCmdItem16(sender, e);

        }//End of BasicCmdDescrItem16_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem16
        * 
        * DESCRIPTION: Command processor for basic commands from the seventeenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem16(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from BasicCmdNMEAItem16, unchanged.
                string frmtCmd = BasicCmdNMEAItem16.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem16: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem16()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem17_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 17.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem17_Click(object sender, EventArgs e)
        {
            // Forwards only.
            SendBasicCmdItem17(sender, e);

        }//End of BasicCmdNMEAItem17_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem17_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 17.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem17_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem17's text.
            SendBasicCmdItem17(sender, e);

        }//End of BasicCmdDescrItem17_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem17
        * 
        * DESCRIPTION: Command processor for basic commands from the eighteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem17(Object sender, EventArgs e)
        {
            try
            {
                // Whatever BasicCmdNMEAItem17 shows at click time is sent.
                string frmtCmd = BasicCmdNMEAItem17.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem17: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem17()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem18_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 18.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem18_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendBasicCmdItem18(sender, e);

        }//End of BasicCmdNMEAItem18_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem18_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 18.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem18_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendBasicCmdItem18(sender, e);

        }//End of BasicCmdDescrItem18_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem18
        * 
        * DESCRIPTION: Command processor for basic commands from the nineteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem18(Object sender, EventArgs e)
        {
            try
            {
                // BasicCmdNMEAItem18's current Text is passed on unchecked.
                string frmtCmd = BasicCmdNMEAItem18.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem18: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem18()

        /*****************************************************************************
        * FUNCTION: BasicCmdNMEAItem19_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 19.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdNMEAItem19_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for item 19, the last basic item.
            SendBasicCmdItem19(sender, e);

        }//End of BasicCmdNMEAItem19_Click()

        /*****************************************************************************
        * FUNCTION: BasicCmdDescrItem19_Click
        * 
        * DESCRIPTION: Event processor to send basic command associated with 
        *              item 19.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void BasicCmdDescrItem19_Click(object sender, EventArgs e)
        {
            // Sends BasicCmdNMEAItem19's text.
            SendBasicCmdItem19(sender, e);

        }//End of BasicCmdDescrItem19_Click()

        /*****************************************************************************
        * FUNCTION: SendBasicCmdItem19
        * 
        * DESCRIPTION: Command processor for basic commands from the twentieth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendBasicCmdItem19(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from BasicCmdNMEAItem19.
                string frmtCmd = BasicCmdNMEAItem19.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendBasicCmdItem19: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendBasicCmdItem19()
        #endregion

        #region User Command Control

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem0_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 0.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem0_Click(object sender, EventArgs e)
        {
            // User items follow the same pattern as the basic ones. The sender is ignored, so the
            // NMEA and description entries send the same text.
            SendUserCmdItem0(sender, e);

        }//End of UserCmdNMEAItem0_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem0_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 0.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem0_Click(object sender, EventArgs e)
        {
            // Sends UserCmdNMEAItem0's text, not this description item's own text.
            SendUserCmdItem0(sender, e);

        }//End of UserCmdDescrItem0_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem0
        * 
        * DESCRIPTION: Command processor for user commands from the first item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem0(Object sender, EventArgs e)
        {
            try
            {
                // Text is read at click time, so what goes out is whatever the last user commands
                // load placed in this item; an empty Text is passed on unchecked.
                string frmtCmd = UserCmdNMEAItem0.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                // The message names the method and MainForm's full type so the failing user item
                // can be told apart.
                MessageBox.Show("SendUserCmdItem0: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem0()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem1_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 1.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem1_Click(object sender, EventArgs e)
        {
            // Forwards only; both item 1 entries end in SendUserCmdItem1.
            SendUserCmdItem1(sender, e);

        }//End of UserCmdNMEAItem1_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem1_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 1.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem1_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendUserCmdItem1(sender, e);

        }//End of UserCmdDescrItem1_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem1
        * 
        * DESCRIPTION: Command processor for user commands from the second item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem1(Object sender, EventArgs e)
        {
            try
            {
                // UserCmdNMEAItem1's current Text is sent as it is.
                string frmtCmd = UserCmdNMEAItem1.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem1: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem1()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem2_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 2.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem2_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendUserCmdItem2(sender, e);

        }//End of UserCmdNMEAItem2_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem2_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 2.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem2_Click(object sender, EventArgs e)
        {
            // Sends UserCmdNMEAItem2's text.
            SendUserCmdItem2(sender, e);

        }//End of UserCmdDescrItem2_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem2
        * 
        * DESCRIPTION: Command processor for user commands from the third item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem2(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from UserCmdNMEAItem2, without trimming.
                string frmtCmd = UserCmdNMEAItem2.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem2: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem2()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem3_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 3.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem3_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for user item 3.
            SendUserCmdItem3(sender, e);

        }//End of UserCmdNMEAItem3_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem3_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 3.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem3_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this one's.
            SendUserCmdItem3(sender, e);

        }//End of UserCmdDescrItem3_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem3
        * 
        * DESCRIPTION: Command processor for user commands from the fourth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem3(Object sender, EventArgs e)
        {
            try
            {
                // Whatever UserCmdNMEAItem3 holds when clicked is sent unchanged.
                string frmtCmd = UserCmdNMEAItem3.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem3: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem3()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem4_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 4.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem4_Click(object sender, EventArgs e)
        {
            // Forwards only.
            SendUserCmdItem4(sender, e);

        }//End of UserCmdNMEAItem4_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem4_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 4.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem4_Click(object sender, EventArgs e)
        {
            // Sends UserCmdNMEAItem4's text.
            SendUserCmdItem4(sender, e);

        }//End of UserCmdDescrItem4_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem4
        * 
        * DESCRIPTION: Command processor for user commands from the fifth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem4(Object sender, EventArgs e)
        {
            try
            {
                // UserCmdNMEAItem4's current Text is passed on with no empty check here.
                string frmtCmd = UserCmdNMEAItem4.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem4: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem4()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem5_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 5.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem5_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendUserCmdItem5(sender, e);

        }//End of UserCmdNMEAItem5_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem5_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 5.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem5_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendUserCmdItem5(sender, e);

        }//End of UserCmdDescrItem5_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem5
        * 
        * DESCRIPTION: Command processor for user commands from the sixth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem5(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from UserCmdNMEAItem5.
                string frmtCmd = UserCmdNMEAItem5.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem5: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem5()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem6_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 6.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem6_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for user item 6.
            SendUserCmdItem6(sender, e);

        }//End of UserCmdNMEAItem6_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem6_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 6.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem6_Click(object sender, EventArgs e)
        {
            // Sends UserCmdNMEAItem6's text.
            SendUserCmdItem6(sender, e);

        }//End of UserCmdDescrItem6_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem6
        * 
        * DESCRIPTION: Command processor for user commands from the seventh item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem6(Object sender, EventArgs e)
        {
            try
            {
                // Whatever UserCmdNMEAItem6 shows when clicked is sent.
                string frmtCmd = UserCmdNMEAItem6.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem6: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem6()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem7_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 7.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem7_Click(object sender, EventArgs e)
        {
            // Forwards only.
            SendUserCmdItem7(sender, e);

        }//End of UserCmdNMEAItem7_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem7_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 7.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem7_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this one's.
            SendUserCmdItem7(sender, e);

        }//End of UserCmdDescrItem7_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem7
        * 
        * DESCRIPTION: Command processor for user commands from the eighth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem7(Object sender, EventArgs e)
        {
            try
            {
                // UserCmdNMEAItem7's current Text is sent unchanged.
                string frmtCmd = UserCmdNMEAItem7.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem7: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem7()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem8_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 8.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem8_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendUserCmdItem8(sender, e);

        }//End of UserCmdNMEAItem8_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem8_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 8.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem8_Click(object sender, EventArgs e)
        {
            // Sends UserCmdNMEAItem8's text.
            SendUserCmdItem8(sender, e);

        }//End of UserCmdDescrItem8_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem8
        * 
        * DESCRIPTION: Command processor for user commands from the ninth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem8(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from UserCmdNMEAItem8.
                string frmtCmd = UserCmdNMEAItem8.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem8: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem8()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem9_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 9.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem9_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for user item 9.
            SendUserCmdItem9(sender, e);

        }//End of UserCmdNMEAItem9_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem9_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 9.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem9_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendUserCmdItem9(sender, e);

        }//End of UserCmdDescrItem9_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem9
        * 
        * DESCRIPTION: Command processor for user commands from the tenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem9(Object sender, EventArgs e)
        {
            try
            {
                // Whatever UserCmdNMEAItem9 holds when clicked is passed on as it is.
                string frmtCmd = UserCmdNMEAItem9.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem9: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem9()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem10_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 10.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem10_Click(object sender, EventArgs e)
        {
            // Forwards only.
            SendUserCmdItem10(sender, e);

        }//End of UserCmdNMEAItem10_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem10_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 10.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem10_Click(object sender, EventArgs e)
        {
            // Sends UserCmdNMEAItem10's text.
            SendUserCmdItem10(sender, e);

        }//End of UserCmdDescrItem10_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem10
        * 
        * DESCRIPTION: Command processor for user commands from the eleventh item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem10(Object sender, EventArgs e)
        {
            try
            {
                // UserCmdNMEAItem10's current Text is sent, with no empty check here.
                string frmtCmd = UserCmdNMEAItem10.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem10: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem10()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem11_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 11.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem11_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendUserCmdItem11(sender, e);

        }//End of UserCmdNMEAItem11_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem11_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 11.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem11_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this one's.
            SendUserCmdItem11(sender, e);

        }//End of UserCmdDescrItem11_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem11
        * 
        * DESCRIPTION: Command processor for user commands from the twelfth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem11(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from UserCmdNMEAItem11.
                string frmtCmd = UserCmdNMEAItem11.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem11: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem11()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem12_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 12.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem12_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for user item 12.
            SendUserCmdItem12(sender, e);

        }//End of UserCmdNMEAItem12_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem12_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 12.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem12_Click(object sender, EventArgs e)
        {
            // Sends UserCmdNMEAItem12's text.
            SendUserCmdItem12(sender, e);

        }//End of UserCmdDescrItem12_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem12
        * 
        * DESCRIPTION: Command processor for user commands from the thirteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem12(Object sender, EventArgs e)
        {
            try
            {
                // Whatever UserCmdNMEAItem12 shows at click time is sent unchanged.
                string frmtCmd = UserCmdNMEAItem12.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem12: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem12()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem13_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 13.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem13_Click(object sender, EventArgs e)
        {
            // Forwards only.
            SendUserCmdItem13(sender, e);

        }//End of UserCmdNMEAItem13_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem13_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 13.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem13_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this item's.
            SendUserCmdItem13(sender, e);

        }//End of UserCmdDescrItem13_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem13
        * 
        * DESCRIPTION: Command processor for user commands from the fourteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem13(Object sender, EventArgs e)
        {
            try
            {
                // UserCmdNMEAItem13's current Text is what goes out.
                string frmtCmd = UserCmdNMEAItem13.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem13: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem13()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem14_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 14.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem14_Click(object sender, EventArgs e)
        {
            // Forwards with the sender unused.
            SendUserCmdItem14(sender, e);

        }//End of UserCmdNMEAItem14_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem14_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 14.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem14_Click(object sender, EventArgs e)
        {
            // Sends UserCmdNMEAItem14's text.
            SendUserCmdItem14(sender, e);

        }//End of UserCmdDescrItem14_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem14
        * 
        * DESCRIPTION: Command processor for user commands from the fifteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem14(Object sender, EventArgs e)
        {
            try
            {
                // Read at click time from UserCmdNMEAItem14, without trimming.
                string frmtCmd = UserCmdNMEAItem14.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem14: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem14()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem15_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 15.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem15_Click(object sender, EventArgs e)
        {
            // Forwards to the shared sender for user item 15.
            SendUserCmdItem15(sender, e);

        }//End of UserCmdNMEAItem15_Click()

        /*****************************************************************************
        * FUNCTION: UserCmdDescrItem15_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 15.  The same NMEA command is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdDescrItem15_Click(object sender, EventArgs e)
        {
            // Uses the NMEA item's text, not this one's.
            SendUserCmdItem15(sender, e);

        }//End of UserCmdDescrItem15_Click()

        /*****************************************************************************
        * FUNCTION: SendUserCmdItem15
        * 
        * DESCRIPTION: Command processor for user commands from the sixteenth item.  
        *              Calls the same command processor that is used when a button is 
        *              pressed on the GUI which ensures consistency.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void SendUserCmdItem15(Object sender, EventArgs e)
        {
            try
            {
                // Whatever UserCmdNMEAItem15 holds when clicked is sent as it is.
                string frmtCmd = UserCmdNMEAItem15.Text; // text is the cmd (just NMEA portion)
                OnSendCmdButton(frmtCmd); // Perform command processing
            }
            catch (Exception ex)
            {
                MessageBox.Show("SendUserCmdItem15: \r\n" + this.GetType().FullName + " " + ex.Message);
            }

        }//End of SendUserCmdItem15()

        /*****************************************************************************
        * FUNCTION: UserCmdNMEAItem16_Click
        * 
        * DESCRIPTION: Event processor to send user command associated with 
        *              item 16.  Actual NMEA command portion of the text is sent.
        *              
        * RETURNS: None.
        *
        * NOTES: None.
        ****************************************************************************/
        private void UserCmdNMEAItem16_Click(object sender, EventArgs e)
        {
            // Forwards only; the sender plays no part.
            SendUserCmdItem16(sender, e);

        }//End of UserCmdNMEAItem16_Click()

        #endregion
    }//End of partial Class MainForm

}//End of namespace
