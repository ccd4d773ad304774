/*
 * Lists version-info message families, with MAX last at 4, and five states named for reading a
 * version string: start, minimum length, body and two checksum steps.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace PriraLor
{
   public enum VERINFO_TYPE
   {
      JALVEMEX_PTWS,
      CSR_PSRF,
      MTK_PMTK,
      STM_PSTM,
      MAX,
   };

   public enum VERSTR_STATE
   {
      STATE_START,
      STATE_MINILEN,
      STATE_MSGBODY,
      STATE_CHECKSUM_1,
      STATE_CHECKSUM_2
   }
}
