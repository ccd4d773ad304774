using System;
using System.Runtime.InteropServices;

namespace PriraLor
{
    /// <summary>Keeps the system from sleeping while a receiver is connected (Windows power management).
    /// A new instance is made for each call, so it keeps no state of its own.</summary>
    public class SystemSleepCtrl
    {
        [Flags]
        enum EXECUTION_STATE : uint
        {
            ES_SYSTEM_REQUIRED = 0x00000001,
            ES_CONTINUOUS = 0x80000000,
        }

        [DllImport("KERNEL32.dll", EntryPoint = "SetThreadExecutionState")]
        static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);

        public void KeepSystemAwake()
        {
            SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_SYSTEM_REQUIRED);
        }

        public void ResumeSystemSleepMode()
        {
            SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS);
        }
    }
}
