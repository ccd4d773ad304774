/*
 * Enumerations that name position-statistics fields, fix message kinds and simulator signal step
 * sizes; none is marked as flags, so each member is a plain ordinal counted from 0.
 */
using System.Windows.Forms;

namespace PriraLor
{
   public enum ENG_POSSTATS_TYPE
   {
      EPS_UTC,
      EPS_UTCSTEP,
      EPS_RMCVAL,
      EPS_GGAGPSQUAL,
      EPS_GPINVW,
      EPS_GPUSED,
      EPS_GPCNMAX,
      EPS_GPCNAVG,
      EPS_GPCNMIN,
      EPS_GLINVW,
      EPS_GLUSED,
      EPS_GLCNMAX,
      EPS_GLCNAVG,
      EPS_GLCNMIN,
      EPS_GAINVW,
      EPS_GAUSED,
      EPS_GACNMAX,
      EPS_GACNAVG,
      EPS_GACNMIN,
      EPS_BDINVW,
      EPS_BDUSED,
      EPS_BDCNMAX,
      EPS_BDCNAVG,
      EPS_BDCNMIN,
      EPS_IMULAT,
      EPS_IMULON,
      EPS_RMCLAT,
      EPS_RMCLON,
      EPS_DELTA_LAT,
      EPS_DELTA_LON,
      EPS_DISTANCE,
      EPS_PDOP,
      EPS_HDOP,
      EPS_VDOP,
      /// <summary>
      /// EPS_MAX follows the 34 field members, so its value is 34, equal to their count.
      /// </summary>
      EPS_MAX,
   };

   public enum FIX_MSGTYPE
   {
      FIX_NONE,
      FIX_PROP,
      FIX_GGA,
      FIX_RMC
   };

   public enum SIM_SIGSTEP_SIZE
   {
      /// <summary>
      /// Explicit values pin SIZE_0_5 to 0 and SIZE_1_0 to 1, so reordering the members cannot
      /// change stored or cast values.
      /// </summary>
      SIZE_0_5 = 0,
      SIZE_1_0 = 1,
   };
}
