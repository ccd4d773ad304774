/*
 * Drives a re-acquisition test as a state machine over the CurrTModeState inherited from
 * TestHandleCtrl. Each call to ServiceTestModeFSM makes at most one transition. From
 * INIT_TEST_STATE it mutes the simulator signal and arms a timer for SigMuteSec seconds. When the
 * wait ends it restores the current power level, calls LoopItStart(false) and waits for a fix.
 * States that belong to other test modes send the machine back to idle, and a completed session
 * leads to stopping the service and the test.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;

namespace PriraLor
{
    class TestMode7 : TestHandleCtrl, ITestHandle
    {
        #region ==  Class Interface ==
        /// <summary>
        /// The wait states (TM1_WAIT, TM7_WAIT, TM7_WAIT_TTFF, TM7_FIX) do nothing here, so they
        /// only move on when CurrTModeState is changed outside this method.
        /// </summary>
        public virtual void ServiceTestModeFSM()
        {
            switch (CurrTModeState)
            {
                case TMODE_FSM_STATE.IDLE_STATE:
                    break;

                // INIT only hands over to the mute step, so the mute itself happens on the next
                // call.
                case TMODE_FSM_STATE.INIT_TEST_STATE:
                    CurrTModeState = TMODE_FSM_STATE.TM7_MUTE_SIG_STATE;
                    break;

                // When session is aborted.
                case TMODE_FSM_STATE.TM0_WAIT_TTFF_STATE:
                case TMODE_FSM_STATE.TM0_NAV_STATE:
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
                    break;

                case TMODE_FSM_STATE.TM1_WAIT_STATE:
                    break;

                // Starts a session with LoopItStart(true), then waits for the first fix in the
                // mode-7 TTFF state rather than a mode-1 state.
                case TMODE_FSM_STATE.TM1_TIMEOUT_STATE:
                    theLoopIt.LoopItStart(true);
                    Debug.WriteLine("Send the 1st Reset of new session");
                    CurrTModeState = TMODE_FSM_STATE.TM7_WAIT_TTFF_STATE;
                    break;

                // When session is aborted.
                case TMODE_FSM_STATE.TM1_WAIT_TTFF_STATE:
                case TMODE_FSM_STATE.TM1_NAV_STATE:
                case TMODE_FSM_STATE.TM5_TTFF_STATE:
                case TMODE_FSM_STATE.TM5_START_NAV_STATE:
                case TMODE_FSM_STATE.TM5_NAV_STATE:
                case TMODE_FSM_STATE.TM5_NAV_COMPLETE_STATE:
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
                    break;

                // The timer length is taken from theLoopIt.SigMuteSec, and TM7_WAIT_STATE then
                // idles until the timeout state is set.
                case TMODE_FSM_STATE.TM7_MUTE_SIG_STATE:
                    // Mute Sig.
                    theLoopIt.MuteGSimSignal();
                    Debug.WriteLine("Mute signal starts for 30 seconds");

                    theTestModeCtrl.StartTMDTimerInSec(theLoopIt.SigMuteSec);

                    CurrTModeState = TMODE_FSM_STATE.TM7_WAIT_STATE;
                    break;

                case TMODE_FSM_STATE.TM7_WAIT_STATE:
                    break;

                // Restores the simulator output to the current power level, then resets the
                // program-seconds counter so re-acquisition time is measured from the moment the
                // signal returns.
                case TMODE_FSM_STATE.TM7_TIMEOUT_STATE:
                    theLoopIt.SetGSimWithCurrPwrLevel();
                    Debug.WriteLine("Signal level resumed.  Start re-acq timer...");

                    CurrTModeState = TMODE_FSM_STATE.TM7_REACQ_STATE;
                    theLoopIt.ResetProgSecAsReaqcTimer();
                    break;

                // Restarts the loop with LoopItStart(false), unlike the TM1 timeout path, which
                // passes true, and then waits for the TTFF.
                case TMODE_FSM_STATE.TM7_REACQ_STATE:
                    theLoopIt.LoopItStart(false);

                    CurrTModeState = TMODE_FSM_STATE.TM7_WAIT_TTFF_STATE;
                    break;

                case TMODE_FSM_STATE.TM7_WAIT_TTFF_STATE:
                    break;

                case TMODE_FSM_STATE.TM7_FIX_STATE:
                    break;

                // When session is aborted.
                case TMODE_FSM_STATE.TM8_WAIT_STATE:
                case TMODE_FSM_STATE.TM8_TIMEOUT_STATE:
                case TMODE_FSM_STATE.TM8_WAIT_TTFF_STATE:
                case TMODE_FSM_STATE.TM8_SIG_ADJUST_STATE:
                case TMODE_FSM_STATE.TM8_NAV_TRK_MONI_STATE:
                case TMODE_FSM_STATE.TM8_MONI_COMPLETE_STATE:
                case TMODE_FSM_STATE.NO_CHECK_STATE:
                case TMODE_FSM_STATE.WATCH_TRK_STATE:
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
                    break;

                // A finished session goes straight to TEST_COMPLETE, so the next call ends the
                // whole test.
                case TMODE_FSM_STATE.ONE_SESSION_COMPLETE:
                    CurrTModeState = TMODE_FSM_STATE.TEST_COMPLETE;
                    break;

                // The state is set to idle first so later calls do nothing while the service and
                // the test are stopped. The modal message box blocks this call until the user
                // closes it.
                case TMODE_FSM_STATE.TEST_COMPLETE:
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;

                    theLoopIt.StopTModeService();
                    theLoopIt.StopTheTest();

                    theLoopIt.WriteLbCmdsWnd("Test complete: All cycles completed for the Re-acquisition test.", true);
                    MessageBox.Show("LoopIt Test is complete.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;

                // Any state not listed, including a value outside the enum, drops back to idle.
                default:
                    Debug.WriteLine("Invalid FSM State!  Back to IDLE.");
                    CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
                    break;
            }
        }
        #endregion

        #region == class constructor ==
        /// <summary>
        /// Starts idle, so the machine does nothing until CurrTModeState is set to INIT_TEST_STATE.
        /// </summary>
        public TestMode7(LoopItWnd lpIt)
            : base(lpIt)
        {
            CurrTModeState = TMODE_FSM_STATE.IDLE_STATE;
        }
        #endregion
    }
}
