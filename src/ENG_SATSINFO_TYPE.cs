/*
 * Names satellite-info fields from UTC through per-constellation satellite lists; ESI_MAX comes
 * last with value 12, the number of field members.
 */
using System.Windows.Forms;

namespace PriraLor
{
   public enum ENG_SATSINFO_TYPE
   {
      ESI_UTC,
      ESI_RMCVAL,
      ESI_RMCLAT,
      ESI_RMCLON,
      ESI_SPEED,
      ESI_COURSE,
      ESI_GGAGPSQUAL,
      ESI_ALT_HAE,
      ESI_SATS_GPS,
      ESI_SATS_GLONASS,
      ESI_SATS_GALILEO,
      ESI_SATS_BEIDOU,

      ESI_MAX,
   };
}
