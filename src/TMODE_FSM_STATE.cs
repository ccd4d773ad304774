/*
 * Types for a test-mode state machine: an interface whose single method services it, two delegate
 * types for simulator start and command calls, and enums for states, test modes, cycle outcomes,
 * TTFF reset types, run mode and per-satellite-type parameters.
 */
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PriraLor
{
   public interface ITestHandle
   {
      void ServiceTestModeFSM();
   }
   public delegate void StartGSimRunDel();
   public delegate void CommandGSimDel(IntTypeEventArgs arg);
   /// <summary>
   /// States are grouped by the prefixes TM0, TM1, TM5, TM7 and TM8; IDLE_STATE is 0, so an
   /// unassigned field of this type reads as idle.
   /// </summary>
   public enum TMODE_FSM_STATE
   {
      IDLE_STATE,
      INIT_TEST_STATE,
      TM0_WAIT_TTFF_STATE,
      TM0_NAV_STATE,
      TM1_WAIT_STATE,
      TM1_TIMEOUT_STATE,
      TM1_WAIT_TTFF_STATE,
      TM1_NAV_STATE,
      TM5_TTFF_STATE,
      TM5_START_NAV_STATE,
      TM5_NAV_STATE,
      TM5_NAV_COMPLETE_STATE,
      TM7_MUTE_SIG_STATE,
      TM7_WAIT_STATE,
      TM7_TIMEOUT_STATE,
      TM7_REACQ_STATE,
      TM7_WAIT_TTFF_STATE,
      TM7_FIX_STATE,
      TM8_WAIT_STATE,
      TM8_TIMEOUT_STATE,
      TM8_WAIT_TTFF_STATE,
      TM8_SIG_ADJUST_STATE,
      TM8_NAV_TRK_MONI_STATE,
      TM8_MONI_COMPLETE_STATE,
      NO_CHECK_STATE,
      WATCH_TRK_STATE,
      ONE_SESSION_COMPLETE,
      TEST_COMPLETE,

   }
   public enum TEST_MODE_TYPE
   {
      DEFAULT,
      COLD_START_ACQ_SENSITIVITY,
      COLD_START_TTFF_SENSITIVITY,
      WARM_START_TTFF_SENSITIVITY,
      HOT_START_TTFF_SENSITIVITY,
      NAV_SENSITIVITY,
      TRK_SENSITIVITY,
      RE_ACQ_TTFF_AT_SIGNAL_LEVEL,
      NAV_TRK_SENSITIVITY,
      /// <summary>
      /// MAX_TEST_MODE closes the list at 9, one past the last test mode.
      /// </summary>
      MAX_TEST_MODE,
   };
   internal enum CYCLE_STATES
   {
      WHILE_PROGRESS_TTFF_ON_NAVSEC_TIMEOUT,
      WHILE_PROGRESS_TTFF_ON_LOOPCOUNT_COMPLETE,
      WHILE_PROGRESS_TTFF_WHILE_NAVSEC,
      WHILE_PROGRESS_NO_TTFF,
      PROGRESS_TIMEOUT_WHILE_LOOPCOUNT,
      PROGRESS_TIMEOUT_ON_LOOPCOUNT_COMPLETE,
   };
   internal enum TTFF_TEST_TYPE
   {
      HOT_START,
      WARM_START,
      COLD_START,
      SIRF_FACTORY_RESET,
      STM_SYSTEM_RESET,
      MTK_FULL_COLD_RESET,
      /// <summary>
      /// MAX_BUILTIN_TEST is 6, after three generic starts and three module-specific resets.
      /// </summary>
      MAX_BUILTIN_TEST,
   };
   internal enum OP_MODE
   {
      /// <summary>
      /// OP_STOP is 0, the default for an unassigned OP_MODE.
      /// </summary>
      OP_STOP,
      OP_RUN,
      OP_ABORT,
   };
   internal enum PARAM_PER_SVTYPE
   {
      SVTYPE_SV_COUNT,
      SVTYPE_SEG_BYTES,
   };
}
