/*
 * Shared ids and constants used by the parser and the windows: numeric sentence ids, GSV clear
 * masks, proprietary window update ids, and test and module types.
 */
namespace PriraLor
{
    // Ids of the sentences the parser posts to MainForm.UpdateAllWindows / UpdateAllWindowsByPropNMEA (20 + prop id).
    public enum NMEA_MESSAGE_ID
    {
        ID_NONE = 0,
        ID_GPGGA = 1,
        ID_GPGSA = 2,
        ID_GPGSV = 3,
        ID_GLGSV = 4,
        ID_GPRMC = 5,
        ID_GPRMB = 6,
        ID_GPZDA = 7,
        ID_GNGGA = 8,
        ID_GLGSA = 9,
        ID_GAGSA = 10,
        ID_GNGSA = 11,
        ID_BDGSA = 12,
        ID_GAGSV = 13,
        ID_BDGSV = 14,
        ID_GBGSV = 15,
        ID_QZGSV = 16,
        ID_GNRMC = 18,
        /// <summary>
        /// Start of the proprietary block: window updates are posted as 20 plus an
        /// ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID value, and ids 20 to 25 form the parser's STM DR
        /// range.
        /// </summary>
        ID_PSTMDRSTATE = 20,
        ID_PSTMDRSTEP = 21,
        ID_PSTMDRUPD = 22,
        ID_PSTM3DGYRO = 23,
        ID_PSTM3DACC = 24,
        ID_PSTMDRCAL = 25,
        ID_DR_POS = 26,
        ID_DR_BARO = 27,
        ID_DR_DETAIL = 28,
        ID_DR_IO = 29
    }

    public static class PriraLorDef
    {
        public const char COMMA = ',';
        public const char BAKSLASH = '\\';

        public enum TEST_TYPE
        {
            RST_HOT = 0,
            RST_WARM,
            RST_COLD
        }

        public enum MOD_TYPIE
        {
            MOD_TYPE_STM = 0,
            EXT_MOD_SE880,
            EXT_MOD_JF2
        }
    }
}

namespace PriraLor
{
    // GSV satellite stores to clear (bit mask: GP=1, GL=2, GA=4, all=7)
    public enum gsv_sat_key_type
    {
        CLEAR_SAT_GPGSV_DATA = 1,
        CLEAR_SAT_GLGSV_DATA = 2,
        CLEAR_SAT_GAGSV_DATA = 4,
        /// <summary>
        /// 7 is 1|2|4; ClearGSVSatInfoData also treats this exact value as clearing every store.
        /// </summary>
        CLEAR_SAT_GSV_DATA = 7
    }

    // Proprietary (DR / MO-DR) window updates: posted as 20 + value
    public enum ENM_FRONT_WND_UPDATE_EV_PROP_DRV_ID
    {
        FW_UE_STM_DRSTATE = 0,
        FW_UE_STM_DRSTEP = 1,
        FW_UE_STM_DRUPD = 2,
        FW_UE_STM_3DGYRO = 3,
        FW_UE_STM_3DACC = 4,
        /// <summary>
        /// DR calibration sentences use this value, so they are posted as 25.
        /// </summary>
        FW_UE_STM_DRCAL_CLEAR = 5,
        FW_UE_MO_IMURAW = 6,
        FW_UE_MO_BAROMETER = 7,
        FW_UE_MO_DRSTATE = 8,
        FW_UE_MO_IMU1T = 9
    }
}
