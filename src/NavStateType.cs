/*
 * Names product selector ids, with SELECTORNONE last at 3, and navigation or message off and
 * resume states, with STATUS_NOCHANGE at 0.
 */
using System.Timers;
using System.Windows;
using System.Windows.Forms;

namespace PriraLor
{
   internal enum PROD_SELECTOR_ID
   {
      COMCONN,
      PRODUCTSEL,
      SESSSEL,
      SELECTORNONE,
   };

   internal enum NavStateType
   {
      STATUS_NOCHANGE,
      STATUS_NAV_OFF,
      STATUS_NAV_RESUME,
      STATUS_MSG_OFF,
      STATUS_MSG_RESUME,
   };
}
