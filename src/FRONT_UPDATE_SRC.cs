/*
 * Small enumerations for restart detection, log file kinds, serial-port protocol, a setup polling
 * sequence, front update sources, navigation and tracking update policy, and module fix and status
 * states.
 */
using System.Windows;
using System.Windows.Forms;

namespace PriraLor
{
   /// <summary>
   /// Members match FIX_MSGTYPE by value: NONE 0, PROP 1, GGA 2, RMC 3.
   /// </summary>
   public enum RESTART_DET_TYPE
   {
      DET_NONE,
      DET_PROP,
      DET_GGA,
      DET_RMC,
   };
   
   public enum LOG_FILE
   {
      RAWDATA,
      NMEAMSG,
   };
   public enum COMPORT_PROTOCOL
   {
      PROTOCOL_UNKNOWN,
      PROTOCOL_BINARY,
      PROTOCOL_ASCII,
   };

   public enum SETUP_POLL_STATE
   {
      IDLE,
      POLL,
      RECV,
      COMPLETE,
   };

   public enum FRONT_UPDATE_SRC
   {
      SRC_NONE,
      SRC_GGA,
      SRC_GSA,
      SRC_GSV,
      SRC_RMC,
      SRC_RMB,
      SRC_ZDA,
      SRC_STM_DRSTATE,
      SRC_STM_DRSTEP,
      SRC_STM_DRUPD,
      SRC_STM_3DGYRO,
      SRC_STM_3DACC,
      SRC_STM_DRCAL,
      SRC_MODRIMURAW,
      SRC_MODRIMU1T,
      /// <summary>
      /// SRC_MAX follows 15 source members, so its value is 15.
      /// </summary>
      SRC_MAX,
   };
   public enum NAV_TRK_UPDATE_TYPE
   {
      UPDATE_NONE,
      UPDATE_CHANGE_ONLY,
      UPDATE_CONTINUOUS
   };

   /// <summary>
   /// Internal, so visible only within this assembly, unlike the public enums above.
   /// </summary>
   internal enum MODR_FIX_STATE
   {
      FIX_NO,
      FIX_VALID,
      DGPS_VALID,
   };

   internal enum MODR_STATUS
   {
      MODR_IDLE,
      MODR_GNSS_ONLY,
      MODR_DR_ONLY,
      MODR_GNSS_DR,
   };
}
