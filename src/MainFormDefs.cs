namespace PriraLor
{
    // Where the data comes from: the comm-port names and the replay-file names stand for the same two sources.
    public enum DATA_SRC_TYPE
    {
        /// <summary>
        /// SRC_NONE and DATA_SRC_CONNECT share the value 0 with DATASRC_COM, so a test against any
        /// of them also matches a comm-port source. A switch cannot list two of these names as
        /// separate cases, because C# rejects duplicate case values.
        /// </summary>
        DATASRC_COM = 0,
        COMM_PORT = DATASRC_COM,
        SRC_NONE = DATASRC_COM,
        DATA_SRC_CONNECT = DATASRC_COM,
        /// <summary>
        /// REPLAY_FILE and SRC_REPLAY are the same value 1, so code may use any of the three names
        /// for a replay source.
        /// </summary>
        DATASRC_FILE = 1,
        REPLAY_FILE = DATASRC_FILE,
        SRC_REPLAY = DATASRC_FILE
    }

    // Replay button state: a file that waits for play, or is being stopped, acts as stopped; one that plays as playing.
    public enum STOP_PLAY_STATE
    {
        /// <summary>
        /// STOP_PLAY_INVALID is 0, the default of an unassigned field, so a state that was never
        /// set reads as invalid rather than as playing or stopped.
        /// </summary>
        STOP_PLAY_INVALID = 0,
        PLAY = 1,
        ST_PLAYING = PLAY,
        /// <summary>
        /// ST_STOPPING and stopPlayWaitingPlay equal STOP (2), so they cannot be told apart at run
        /// time, and a switch may name only one of them.
        /// </summary>
        STOP = 2,
        ST_STOPPING = STOP,
        stopPlayWaitingPlay = STOP
    }

    // Index of each window in MainForm.WindowOpenStatus.
    public enum WND_OPEN_STS_ID
    {
        /// <summary>
        /// The values run 0 to 16 in declaration order. Inserting or moving a name shifts every
        /// later index into WindowOpenStatus, and UI_WND_TYPE follows along.
        /// </summary>
        Panel_Status = 0,
        NMEA_Monitor,
        Signal_Quality,
        Azimuth_Elevation,
        Scatter_Plot,
        Data_Overview,
        Data_Charts,
        User_Commands,
        STM_DR_Control,
        Gyro_Data_View,
        Custom_Monitor,
        MTK_Host_Mgr,
        Map_Window,
        MODR_Control,
        MODR_Setup,
        MODR_DataView,
        MODR_RawDataView
    }

    public enum UI_WND_TYPE
    {
        /// <summary>
        /// Tied to User_Commands, which is 7, so the two enums stay in step if that index moves.
        /// </summary>
        UserCommandsWnd_TYPE = (int)WND_OPEN_STS_ID.User_Commands
    }

    public enum WND_OPEN_CLOSE_STATE
    {
        /// <summary>
        /// The values are character codes. '0' is 48 and '1' is 49, so casting to char gives the
        /// digit and casting to int gives 48 or 49, not 0 or 1.
        /// </summary>
        UI_WND_IS_CLOSED = '0',
        UI_WND_IS_OPEN = '1'
    }

    // How a product choice is taken: from the connect dialog only the commands are loaded.
    public enum CmdLoadType
    {
        /// <summary>
        /// CMD_ONLY_LOAD is 0, so an unset CmdLoadType means commands only.
        /// </summary>
        CMD_ONLY_LOAD = 0,
        STD_RATE_ONLY = 1
    }

    public enum RAW_LOG_CMD
    {
        /// <summary>
        /// LOG_STOP is 0, the default value of an unassigned field.
        /// </summary>
        LOG_STOP = 0,
        LOG_START = 1
    }

    public enum RAW_LOG_RESP
    {
        /// <summary>
        /// Only success has a name. Any other response code shows up as an unnamed number of this
        /// enum.
        /// </summary>
        NO_ERROR = 0
    }

    // Built-in restart tests; the values index the restart command lists.
    public static class BUILT_IN_TEST_MODE
    {
        /// <summary>
        /// These are consts, so their values are copied into every use at build time. The order 0,
        /// 1, 2 (hot, warm, cold) must match the order of the restart command lists.
        /// </summary>
        public const int HOT_START_BIT = 0;
        public const int WARM_START_BIT = 1;
        public const int COLD_START_BIT = 2;
    }

    public enum DATA_DIRECTION
    {
        /// <summary>
        /// DIR_RX is 0, so an unset direction reads as receive.
        /// </summary>
        DIR_RX = 0,
        DIR_TX
    }

    public enum SPLOT_RESET
    {
        /// <summary>
        /// RESET_SPLOT_DATA is 0 and RESET_SPLOT_ALL follows as 1.
        /// </summary>
        RESET_SPLOT_DATA = 0,
        RESET_SPLOT_ALL
    }
}
