/*
 * Works out the NMEA version by counting the fields of an RMC sentence, and keeps it in one static
 * field. It then maps a module type and satellite system to a satellite ID range, either as the
 * module reports it or as it is displayed. Both range methods start from 1..32, and only listed
 * module and system pairs change it. Only the TYPE_MTK branches read the stored version, so for
 * MTK the last GetNMEAVer call decides the range. A non-RMC sentence passed to GetNMEAVer resets
 * that version to VER_NONE.
 */
namespace PriraLor
{
    using System;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;

    public class NMEAVerCompl
    {
        /// <summary>
        /// Holds the version from the latest GetNMEAVer call, shared by all callers. It starts as
        /// VER_NONE and is read only by the MTK branches of the two range methods.
        /// </summary>
        private static NMEA_VER_STD m_currNMEAVer = NMEA_VER_STD.VER_NONE;

        /// <summary>
        /// The field count is the number of COMMA-separated pieces of Data, one more than the
        /// number of separators. Counts 12, 13 and 14 map to VER_2_00, VER_2_30 and VER_4_10. Any
        /// other count, or a Cmd with no "RMC" anywhere in it, gives VER_NONE. For example, Data
        /// with 12 separators has 13 fields and yields VER_2_30. The result is stored in
        /// m_currNMEAVer whatever it is.
        /// </summary>
        public static NMEA_VER_STD GetNMEAVer(string Cmd, string Data)
        {
            NMEA_VER_STD rmcVer = NMEA_VER_STD.VER_NONE;

            int fieldCnt = Data.Split(PriraLorDef.COMMA).Length;

            if(true == Cmd.Contains("RMC"))
            {
                // check the number of field if it is equal to that of each version
                switch(fieldCnt)
                {
                    case 12:
                        rmcVer = NMEA_VER_STD.VER_2_00;
                        break;

                    case 13:
                        rmcVer = NMEA_VER_STD.VER_2_30;
                        break;

                    case 14:
                        rmcVer = NMEA_VER_STD.VER_4_10;
                        break;

                    default:
                        break;
                }
            }
            else
            {
            }
            m_currNMEAVer = rmcVer;
            return rmcVer;

        }

        /// <summary>
        /// Splits a whole sentence at its first COMMA. The command runs from index 1, skipping the
        /// leading character, up to that separator, and the data is everything after it, so the
        /// field count leaves out the command. With no COMMA at all, it returns VER_NONE and leaves
        /// m_currNMEAVer as it was.
        /// </summary>
        public static NMEA_VER_STD GetNMEAVer(string nmeaMsg)
        {
            NMEA_VER_STD nmeaVer = NMEA_VER_STD.VER_NONE;

            int len;
            int cmdEnd;
            string cmd;  // RMC Message
            int cmdIdx = 1;

            string data; // RMC Number of fields.
            len = nmeaMsg.Length;

            cmdEnd = nmeaMsg.IndexOf(PriraLorDef.COMMA);
            if (cmdEnd > -1)
            {
                // from after "$" to just before ",".
                cmd = nmeaMsg.Substring(cmdIdx, cmdEnd - cmdIdx);
                // from after Cmd, ","to the end.
                data = nmeaMsg.Substring(cmdEnd+1, len - cmdEnd - 1);

                nmeaVer = GetNMEAVer(cmd, data);
                
            }
            return nmeaVer;

        }

        /// <summary>
        /// Writes the range through two pointers, max first in the parameter list and min second,
        /// so callers need an unsafe context. Every path writes both values, falling back to 1..32
        /// for an unlisted module type or satellite system. Under VER_4_10 the MTK GLONASS range
        /// grows from 65..88 to 65..99, and Galileo from 1..30 to 1..36.
        /// </summary>
        public static unsafe void GetSVIDRangePerModule(int* svnMax, int* svnMin, SAT_SRC_TYPE gnssType, MODULE_SEL_TYPE modType)
        {
            int max, min;

            min = 1;
            max = 32;

            switch (modType)
            {
                // For TYPE_SIRF only GLONASS and BDS get their own ranges; Galileo keeps the
                // default 1..32, like every unlisted system.
                case MODULE_SEL_TYPE.TYPE_SIRF:
                    {
                        if (gnssType == SAT_SRC_TYPE.SRC_GLONASS)
                        {
                            min = 65;
                            max = 88;
                        }
                        else if (gnssType == SAT_SRC_TYPE.SRC_BDS)
                        {
                            min = 121;
                            max = 157;
                        }
                        else if (gnssType == SAT_SRC_TYPE.SRC_GALILEO)
                        {
                            // JF2 / JN3 / SE880/ SE868 don't support Galileo/ having same cases for safety as developer can miss it during development in future.
                        }
                        else
                        {
                        }

                    }
                    break;

                case MODULE_SEL_TYPE.TYPE_SL869:
                    {
                        // PROCESSING GLONASS

                        if (gnssType == SAT_SRC_TYPE.SRC_GLONASS)
                        {
                            min = 65;
                            max = 96;
                        }
                        // PROCESSING GALILEO
                        else if (gnssType == SAT_SRC_TYPE.SRC_GALILEO)
                        {
                            min = 301;
                            max = 330;
                        }
                        // PROCESSING BDS
                        else if (gnssType == SAT_SRC_TYPE.SRC_BDS)
                        {
                            min = 141;
                            max = 154;
                        }
                        else
                        {
                        }
                    }
                    break;



                case MODULE_SEL_TYPE.TYPE_MTK:
                    {
                        // PROCESSING GLONASS
                        if (gnssType == SAT_SRC_TYPE.SRC_GLONASS)
                        {

                            // m_currNMEAVer reflects the last GetNMEAVer call, so an RMC sentence
                            // must be parsed first for the 4.10 ranges to apply.
                            if (NMEA_VER_STD.VER_4_10 == NMEAVerCompl.m_currNMEAVer)
                            {
                                min = 65;
                                max = 99;
                            }
                            else
                            {
                                min = 65;
                                max = 88;
                            }

                        }
                        // PROCESSING GALILEO
                        else if (gnssType == SAT_SRC_TYPE.SRC_GALILEO)
                        {
                            if (NMEA_VER_STD.VER_4_10 == NMEAVerCompl.m_currNMEAVer)
                            {
                                min = 1;
                                max = 36;
                            }
                            else
                            {
                                min = 1;
                                max = 30;
                            }
                        }
                        else if (gnssType == SAT_SRC_TYPE.SRC_BDS)
                        {

                            // BDS didn't change SVID in NMEA 4.10
                            min = 1;
                            max = 30;

                        }
                        else
                        {
                        }
                    }
                    break;

                case MODULE_SEL_TYPE.TYPE_STM:
                    {
                        // PROCESSING GLONASS
                        if (gnssType == SAT_SRC_TYPE.SRC_GLONASS)
                        {
                            min = 65;
                            max = 96;
                        }
                        // PROCESSING BDS
                        else if (gnssType == SAT_SRC_TYPE.SRC_BDS)
                        {
                            // This STM BDS range is 200 higher than the display range of 201..237
                            // for the same module.
                            min = 401;
                            max = 437;
                        }
                        else // PRN
                        {
                        }
                    }
                    break;

                default:
                   break;
            }
            *svnMin = min;
            *svnMax = max;

        }

        // return corrected SVID scope.
        public static unsafe void GetSVIDRangeForDisplay(int* svnMax, int* svnMin, SAT_SRC_TYPE gnssType,    
            MODULE_SEL_TYPE modType)
        {
            // Same defaults and pointer output as GetSVIDRangePerModule, and the same SIRF, SL869
            // and STM GLONASS ranges. It differs for MTK Galileo and BDS and for STM BDS.
            int max, min;

            min = 1;
            max = 32;

            switch (modType)
            {
                case MODULE_SEL_TYPE.TYPE_SIRF:
                    {
                        if (gnssType == SAT_SRC_TYPE.SRC_GLONASS)
                        {
                            min = 65;
                            max = 88;
                        }
                        else if (gnssType == SAT_SRC_TYPE.SRC_GALILEO)
                        {
                            // JF2 / SE880 doesn't support Gallileo Only SE868V2/SL871X
                        }
                        else if (gnssType == SAT_SRC_TYPE.SRC_BDS)
                        {
                            min = 121;
                            max = 157;
                        }
                        else
                        {
                        }

                    }
                    break;

                case MODULE_SEL_TYPE.TYPE_SL869:
                    {
                        // PROCESSING GLONASS

                        if (gnssType == SAT_SRC_TYPE.SRC_GLONASS)
                        {
                            min = 65;
                            max = 96;
                        }
                        // PROCESSING GALILEO
                        else if (gnssType == SAT_SRC_TYPE.SRC_GALILEO)
                        {
                            min = 301;
                            max = 330;
                        }
                        // PROCESSING BDS
                        else if (gnssType == SAT_SRC_TYPE.SRC_BDS)
                        {
                            min = 141;
                            max = 154;
                        }
                        else
                        {
                        }
                    }
                    break;

                case MODULE_SEL_TYPE.TYPE_MTK:
                    {
                        // PROCESSING GLONASS
                        if (gnssType == SAT_SRC_TYPE.SRC_GLONASS)
                        {

                            if (NMEA_VER_STD.VER_4_10 == NMEAVerCompl.m_currNMEAVer)
                            {
                                min = 65;
                                max = 99;
                            }
                            else
                            {
                                min = 65;
                                max = 88;
                            }

                        }
                        // PROCESSING GALILEO
                        else if (gnssType == SAT_SRC_TYPE.SRC_GALILEO)
                        {
                            if (NMEA_VER_STD.VER_4_10 == NMEAVerCompl.m_currNMEAVer)
                            {
                                // Display Galileo IDs for MTK are the module IDs plus 90: 1..36
                                // becomes 91..126 under VER_4_10, and 1..30 becomes 91..120
                                // otherwise.
                                min = 91;
                                max = 126;
                            }
                            else
                            {
                                min = 91;
                                max = 120;
                            }
                        }
                        else if (gnssType == SAT_SRC_TYPE.SRC_BDS)
                        {

                            //200 -> 201 for NMEA 2.30 CHANGE / 4.10 STAY AS 2XX instead of 3XX
                            if (NMEA_VER_STD.VER_4_10 != NMEAVerCompl.m_currNMEAVer)
                            {
                                min = 201;
                                max = 230;
                            }
                            else
                            {
                                min = 200;
                                max = 200;
                            }
                        }
                        else
                        {
                        }
                    }
                    break;

                case MODULE_SEL_TYPE.TYPE_STM:
                    {
                        if (gnssType == SAT_SRC_TYPE.SRC_GLONASS)
                        {
                            min = 65;
                            max = 96;
                        }
                        // PROCESSING BDS
                        else if (gnssType == SAT_SRC_TYPE.SRC_BDS)
                        {
                            min = 201;
                            max = 237;
                        }
                        else // PRN
                        {
                        }
                    }
                    break;

                default:
                    break;
            }
            *svnMin = min;
            *svnMax = max;
        }
   }
}
