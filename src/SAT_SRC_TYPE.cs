/*
 * Satellite source constellations; SRC_ALL is 7 and SRC_MAX, last, is 8.
 */
using System.Windows.Forms;

namespace PriraLor
{
   public enum SAT_SRC_TYPE
   {
      SRC_NONE,
      SRC_GPS,
      SRC_SBAS,
      SRC_GLONASS,
      SRC_GALILEO,
      SRC_BDS,
      SRC_QZSS,
      SRC_ALL,
      SRC_MAX,
   };
}
