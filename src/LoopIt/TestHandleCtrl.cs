using System;
using System.Timers;

namespace PriraLor
{
    /// <summary>Base of the LoopIt test modes (TestMode7, TestMode8): holds the LoopIt window, the FSM state
    /// and the test-mode controller that calls ServiceTestModeFSM periodically.</summary>
    class TestHandleCtrl
    {
        protected LoopItWnd theLoopIt;
        protected TestModeCtrl theTestModeCtrl;
        private TMODE_FSM_STATE m_CurrTModeState;

        public TMODE_FSM_STATE CurrTModeState
        {
            get { return m_CurrTModeState; }
            set { m_CurrTModeState = value; }
        }

        public void StartTModeService()
        {
            CurrTModeState = TMODE_FSM_STATE.INIT_TEST_STATE;
            theTestModeCtrl.StartTModeService();
        }

        public void StopTModeService()
        {
            theTestModeCtrl.StopTModeService();
        }

        public TestHandleCtrl(LoopItWnd lpIt)
        {
            theLoopIt = lpIt;
            theTestModeCtrl = new TestModeCtrl(this, lpIt);
        }
    }

    /// <summary>Test-mode controller: the service timer that runs the test mode's FSM on the LoopIt window's
    /// thread, and the TMD timer that ends a waiting state by moving the FSM to that state's timeout state.</summary>
    class TestModeCtrl
    {
        private const double FSM_SERVICE_MS = 100;

        private TestHandleCtrl theTestHandle;
        private Timer m_ServiceTimer;
        private Timer m_TMDTimer;
        private bool m_InService;

        public TestModeCtrl(TestHandleCtrl handle, LoopItWnd lpIt)
        {
            theTestHandle = handle;

            m_ServiceTimer = new Timer(FSM_SERVICE_MS);
            m_ServiceTimer.SynchronizingObject = lpIt;
            m_ServiceTimer.Elapsed += new ElapsedEventHandler(OnServiceTimer);

            m_TMDTimer = new Timer();
            m_TMDTimer.AutoReset = false;
            m_TMDTimer.SynchronizingObject = lpIt;
            m_TMDTimer.Elapsed += new ElapsedEventHandler(OnTMDTimer);
        }

        public void StartTModeService()
        {
            m_ServiceTimer.Start();
        }

        public void StopTModeService()
        {
            m_ServiceTimer.Stop();
            m_TMDTimer.Stop();
        }

        public void StartTMDTimerInSec(uint sec)
        {
            m_TMDTimer.Stop();
            m_TMDTimer.Interval = sec * 1000.0;
            m_TMDTimer.Start();
        }

        private void OnServiceTimer(object sender, ElapsedEventArgs e)
        {
            ITestHandle handle = theTestHandle as ITestHandle;
            // a message box inside a step pumps messages: the next tick must not run the same step again
            if (handle != null && m_ServiceTimer.Enabled && !m_InService)
            {
                m_InService = true;
                try
                {
                    handle.ServiceTestModeFSM();
                }
                finally
                {
                    m_InService = false;
                }
            }
        }

        private void OnTMDTimer(object sender, ElapsedEventArgs e)
        {
            switch (theTestHandle.CurrTModeState)
            {
                case TMODE_FSM_STATE.TM1_WAIT_STATE:
                    theTestHandle.CurrTModeState = TMODE_FSM_STATE.TM1_TIMEOUT_STATE;
                    break;
                case TMODE_FSM_STATE.TM7_WAIT_STATE:
                    theTestHandle.CurrTModeState = TMODE_FSM_STATE.TM7_TIMEOUT_STATE;
                    break;
                case TMODE_FSM_STATE.TM8_WAIT_STATE:
                    theTestHandle.CurrTModeState = TMODE_FSM_STATE.TM8_TIMEOUT_STATE;
                    break;
                default:
                    break;
            }
        }
    }
}
