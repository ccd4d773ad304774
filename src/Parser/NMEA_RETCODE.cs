/*
 * Enumerations for the NMEA parser: GGA fix type, parse result codes and NMEA standard version.
 */
using System.Windows.Forms;

namespace PriraLor
{
   /// <summary>
   /// Ordinals 0 to 6 match the GGA fix quality digit of NMEA 0183, where 6 marks an estimated,
   /// dead-reckoning fix.
   /// </summary>
   public enum NMEA_GGA_FIXTYPE
   {
      FIXTYPE_INVALID,
      FIXTYPE_VALID,
      FIXTYPE_DGPS_VALID,
      FIXTYPE_NSUP1,
      FIXTYPE_NSUP2,
      FIXTYPE_NSUP3,
      FIXTYPE_DR_VALID,
   };

   /// <summary>
   /// MSG_ERROR is 0, so a default-initialised result reads as an error.
   /// </summary>
   public enum NMEA_RETCODE
   {
      MSG_ERROR,
      MSG_PROP_NMEA_NO_PROC,
      MSG_STANDARD_NMEA,
      MSG_PROP_NMEA,
      MSG_PROP_PASSTHRU,
      MSG_GGA_COMPLETE,
      MSG_GSA_COMPLETE,
      MSG_GSA_MULTI_COMPLETE,
      MSG_GSV_COMPLETE,
      MSG_GSV_MULTI_COMPLETE,
      MSG_RMC_COMPLETE,
      MSG_GPTXT_COMPLETE,
   };

   public enum NMEA_VER_STD
   {
      VER_NONE,
      VER_2_00,
      VER_2_30,
      VER_4_10,

   };
}
