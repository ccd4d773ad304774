/*
 * Internal command codes for MTK EPO handling, an STM calibration clear and system aiding steps.
 */
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;

namespace PriraLor
{
   internal enum MTK_EPO_CMD_TYPE
   {
      CMD_SET_SP_PROT_MTKBIN,
      CMD_SET_SP_PROT_PMTK,
      CMD_QUERY_EPO,
      CMD_CLEAR_EPO,
      CMD_SET_REF_TIME,
      CMD_SET_REF_POS,
      /// <summary>
      /// The HOST_ names are aliases: HOST_QUERY_EPO is 2, and HOST_RST_PROP_CMDS and
      /// HOST_RESTART_COLD both equal CMD_CLEAR_EPO at 3, so comparing values cannot tell those
      /// three apart.
      /// </summary>
      HOST_QUERY_EPO = CMD_QUERY_EPO,
      HOST_RST_PROP_CMDS = CMD_CLEAR_EPO,
      HOST_RESTART_COLD = CMD_CLEAR_EPO,
   };
   internal enum STM_CMD_TYPE
   {
      CMD_CLR_DR_CAL,
   };
   internal enum SYSTEM_AIDING_CMD_TYPE
   {
      CMD_MTKEPO_DLL_INIT,
      CMD_UPDATE_EPO_STOP,
      CMD_UPDATE_EPO_START,
      CMD_HOST_SEND_TIMEAIDING,
      CMD_HOST_SEND_POSAIDING,
      CMD_HOST_SEND_EPO,
      CMD_SET_PROTO_BINBARY,
      CMD_SET_PROTO_TEXT,
   };
}
