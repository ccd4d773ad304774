/*
 * Satellite display opcodes (hide, not used, used) and simulator scenario rewind modes, with
 * MODE_LAST closing the list at 7.
 */
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;

namespace PriraLor
{
   internal enum SAT_SRC_OPCODE
   {
      OP_HIDE,
      OP_NOT_USED,
      OP_USED,
   };

   internal enum SIM_SCENREW_MODE
   {
      NONE,
      COLD_START,
      EVERY_1,
      EVERY_2,
      EVERY_3,
      EVERY_4,
      ENTER_VALUE,
      MODE_LAST,
   };
}
