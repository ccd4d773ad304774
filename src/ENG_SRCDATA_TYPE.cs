/*
 * Names source-data kinds (NMEA sentences, UTC values and per-constellation satellite lists),
 * numbered from SRCDATA_NONE at 0, with no closing sentinel member.
 */
using System.Windows.Forms;

namespace PriraLor
{
   public enum ENG_SRCDATA_TYPE
   {
      SRCDATA_NONE,
      NMEA_GGA,
      NMEA_RMC,
      NMEA_GSA,
      UTC_TIME,
      UTC_TIMESTEP,
      SATS_GPSINVW,
      SATS_GPSUSE,
      SATS_GLOINVW,
      SATS_GLOUSE,
      SATS_GALINVW,
      SATS_GALUSE,
      SATS_BDSINVW,
      SATS_BDSUSE,
      TELITIMU1T,
      SATSINFO_GPS,
      SATSINFO_GLO,
      SATSINFO_GAL,
      SATSINFO_BDS,
   };
}
