/*
 * Tracking-state change codes per constellation, and a three-zone angle enum.
 */
using System.Timers;
using System.Windows.Forms;

namespace PriraLor
{
   /// <summary>
   /// With no access modifier the enum is internal; STATUS_NOCHANGE is 0, as in NavStateType.
   /// </summary>
   enum NAV_TRACK_STATE_TYPE
   {
      STATUS_NOCHANGE,
      STATUS_NAV_OFF,
      STATUS_NAV_ON,
      STATUS_TRK_GPS_ON,
      STATUS_TRK_GPS_OFF,
      STATUS_TRK_GLONASS_ON,
      STATUS_TRK_GLONASS_OFF,
      STATUS_TRK_BDS_ON,
      STATUS_TRK_BDS_OFF,

   };

   internal enum ANG_VAL_ZONE
   {
      ZONE_0,
      ZONE_1,
      ZONE_2,
   };
}
