/*
 * Runs a navigation and tracking sensitivity test as a state machine over the inherited
 * CurrTModeState, with one transition per call to ServiceTestModeFSM. It shows a signal-setting
 * message, arms a 10-second timer and, once the wait has ended, starts a session with
 * LoopItStart(true). It then loops: step the simulator power by the step size, apply it, monitor,
 * and adjust again until ReachStopPwrLevel reports the stop level. States of other test modes are
 * sent to idle. Completing the test stops the service through theTestModeCtrl, stops the test and
 * shows a modal message.
 */
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;

namespace PriraLor
{
    class TestMode8 : TestHandleCtrl, ITestHandle
    {
        #region ==  Class Interface ==
        /// <summary>
        /// The wait states (TM8_WAIT, TM8_WAIT_TTFF, TM8_NAV_TRK_MONI, NO_CHECK,
        /// ONE_SESSION_COMPLETE) leave the state untouched, so progress from them depends on
        /// CurrTModeState being set elsewhere.
        /// </summary>
        public virtual void ServiceTestModeFSM()
        {
            switch (CurrTModeState)
            {
                case TMODE_FSM_STATE.IDLE_STATE:
                    break;

                // The message, the delay display text and the 10-second timer are all set before
                // moving to TM8_WAIT_STATE, which only waits.
                case TMODE_FSM_STATE.INIT_TEST_STATE:
                    theLoopIt.WriteLbCmdsWnd("Arm time for 10 seconds...", false);

                    // Display the message of "Signal Setting..."
                    theLoopIt.SetDelaySecDisplay("Signal Setting...");

                    // Timer is set to 10 second
                    theTestModeCtrl.StartTMDTimerInSec(10);

                    CurrTModeState = TMODE_FSM_STATE.TM8_WAIT_STATE;
                    break;

                // Any state belonging to modes 0, 1, 5 or 7 is not valid for this test and resets
                // the machine to idle.
                case TMODE_FSM_STATE.TM0_WAIT_TTFF_STATE:
                case TMODE_FSM_STATE.TM0_NAV_STATE:
                case TMODE_FSM_STATE.TM1_WAIT_STATE:
                case TMODE_FSM_STATE.TM1_TIMEOUT_STATE:
                case TMODE_FSM_STATE.TM1_WAIT_TTFF_STATE:
                case TMODE_FSM_STATE.TM1_NAV_STATE:
                case TMODE_FSM_STATE.TM5_TTFF_STATE:
                case TMODE_FSM_STATE.TM5_START_NAV_STATE:
                case TMODE_FSM_STATE.TM5_NAV_STATE:
                case TMODE_FSM_STATE.TM5_NAV_COMPLETE_STATE:
                case TMODE_FSM_STATE.TM7_MUTE_SIG_STATE:
                case TMODE_FSM_STATE.TM7_WAIT_STATE:
                case TMODE_FSM_STATE.TM7_TIMEOUT_STATE:
                case TMODE_FSM_STATE.TM7_REACQ_STATE:
                case TMODE_FSM_STATE.TM7_WAIT_TTFF_STATE:
                case TMODE_FSM_STATE.TM7_FIX_STATE:
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
                    break;

                case TMODE_FSM_STATE.TM8_WAIT_STATE:
                    break;

                // Sends the first reset of a new session, then waits in TM8_WAIT_TTFF_STATE until
                // the state is moved on from outside.
                case TMODE_FSM_STATE.TM8_TIMEOUT_STATE:
                    theLoopIt.LoopItStart(true);
                    Debug.WriteLine("Send the 1st Reset of new session");
                    CurrTModeState = TMODE_FSM_STATE.TM8_WAIT_TTFF_STATE;
                    break;

                case TMODE_FSM_STATE.TM8_WAIT_TTFF_STATE:
                    break;

                // The stop level is checked before stepping, so once it is reached no further step
                // is applied and the session ends.
                case TMODE_FSM_STATE.TM8_SIG_ADJUST_STATE:

                    if (theLoopIt.ReachStopPwrLevel())
                    {
                        // Done with test
                        CurrTModeState = TMODE_FSM_STATE.ONE_SESSION_COMPLETE;
                    }
                    else
                    {
                        Debug.WriteLine("NAV: Adjust RF level down and monitor NAV & TRK state...");
                        theLoopIt.WriteLbCmdsWnd("Adjust RF level down and monitor NAV & TRK state...", false);

                        // The value from GetPwrStepSize is cast to float before being passed. The
                        // new level is sent to the simulator on the next line, and monitoring then
                        // waits for TM8_MONI_COMPLETE_STATE to be set.
                        theLoopIt.DecrementCurrPwrLevel((float)theLoopIt.GetPwrStepSize());

                        theLoopIt.SetGSimWithCurrPwrLevel();
                        CurrTModeState = TMODE_FSM_STATE.TM8_NAV_TRK_MONI_STATE;
                    }
                    break;

                case TMODE_FSM_STATE.TM8_NAV_TRK_MONI_STATE:
                    break;

                // Closes the loop: every finished monitoring period returns to the adjust state
                // for the next power step.
                case TMODE_FSM_STATE.TM8_MONI_COMPLETE_STATE:
                    Debug.WriteLine("NAV & TRK SENSITIVITY: Nav/Trk state complete. Nest Signal level ...");
                    CurrTModeState = TMODE_FSM_STATE.TM8_SIG_ADJUST_STATE;
                    break;

    
                case TMODE_FSM_STATE.NO_CHECK_STATE:
                    break;

                // WATCH_TRK_STATE is not used by this test and resets to idle, while
                // NO_CHECK_STATE above is left as it is.
                case TMODE_FSM_STATE.WATCH_TRK_STATE:
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
                    break;

                // Unlike the re-acquisition test, ONE_SESSION_COMPLETE does not move on by itself
                // here. It stays until TEST_COMPLETE is set from outside.
                case TMODE_FSM_STATE.ONE_SESSION_COMPLETE:
                    break;

                // The state goes idle before stopping, so no further transitions run. The modal
                // message box holds this call until it is closed.
                case TMODE_FSM_STATE.TEST_COMPLETE:
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
 
                    theLoopIt.WriteLbCmdsWnd("Test complete: All cycles completed for the Nav and Track sensitivity test", true);

                    theTestModeCtrl.StopTModeService();
                    theLoopIt.StopTheTest();

                    MessageBox.Show("LoopIt Test is complete.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    break;

                // Any state not listed, including a value outside the enum, falls back to idle.
                default:
                    Debug.WriteLine("Invalid FSM State!  Back to IDLE.");
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
                    break;
            }
        }
        #endregion

        #region == class constructor ==
        /// <summary>
        /// Starts idle, so nothing happens until CurrTModeState is set to INIT_TEST_STATE.
        /// </summary>
        public TestMode8(LoopItWnd lpIt)
            : base(lpIt)
        {
            CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
        }
        #endregion
    }
}
