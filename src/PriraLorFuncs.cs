/*
 * Static helpers shared across the program. They cover start and host command lists per module
 * family, lookups from NMEA tags to message IDs and between module tags and display names, and
 * digit checks and field splitting. Also here are PC time strings, a running average, byte-order
 * swaps, and checks for a folder beside the program or a free serial port. The command lists stay
 * null until InitStartCommands or InitToolHostCmdPerModule fills them, so those must run first.
 * Static state lasts between calls: the lists, a Random created on first use, and ValAvr, which
 * GetAverageVal overwrites.
 */
namespace PriraLor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class PriraLorFuncs
    {
        public static List<String> SiRFStartCmdList;
        public static List<String> STMStartCmdList;
        public static List<String> MTKStartCmdList;

        public static List<String> SiRFHostCmdList;
        public static List<String> STMHostCmdList;
        public static List<String> MTKHostCmdList;
        /// <summary>
        /// Created on the first RandNum call and then reused, so later calls continue one sequence
        /// instead of reseeding.
        /// </summary>
        private static Random rnd = null;

        public static float ValAvr = 0.0f;

        /// <summary>
        /// Creates all three start lists afresh, replacing any earlier ones. Each gets exactly four
        /// entries, so an index 0 to 3 is valid in any of them.
        /// </summary>
        public static void InitStartCommands()
        {
            SiRFStartCmdList = new List<String>();
            STMStartCmdList = new List<String>();
            MTKStartCmdList = new List<String>();
            SiRFStartCmdList.Add("$PSRF101,0,0,0,0,0,0,12,1");
            SiRFStartCmdList.Add("$PSRF101,0,0,0,0,0,0,12,2");
            SiRFStartCmdList.Add("$PSRF101,0,0,0,0,0,0,12,4");
            SiRFStartCmdList.Add("$PSRF101,0,0,0,0,0,0,12,8");
            STMStartCmdList.Add("$PSTMHOT");//hot
            STMStartCmdList.Add("$PSTMWARM");//warm
            STMStartCmdList.Add("$PSTMCOLD");//cold
            STMStartCmdList.Add("$PSTMSRR");
            MTKStartCmdList.Add("$PMTK101");
            MTKStartCmdList.Add("$PMTK102");
            MTKStartCmdList.Add("$PMTK103");
            MTKStartCmdList.Add("$PMTK104");
        }

        // for initializing the host command which is supposed to be transferred by the tool from here.
        public static void InitToolHostCmdPerModule(MODULE_SEL_TYPE modType)
        {
            // Only TYPE_STM and TYPE_MTK build a list, each call replacing the previous one: two
            // entries for STM, six for MTK. Any other type, TYPE_SIRF included, leaves every host
            // list as it was.
            switch (modType)
            {
                case MODULE_SEL_TYPE.TYPE_STM:
                    STMHostCmdList = new List<String>();
                    STMHostCmdList.Add("$PSTMNVMITEMINV,80,1"); //ephemeris
                    STMHostCmdList.Add("$Dummy");
                    break;
                case MODULE_SEL_TYPE.TYPE_MTK:
                    MTKHostCmdList = new List<String>();
                    MTKHostCmdList.Add("$PMTK53, 1, 115200");
                    MTKHostCmdList.Add("$Dummy");
                    MTKHostCmdList.Add("$PMTK607");
                    MTKHostCmdList.Add("$PMTK127*36");
                    MTKHostCmdList.Add("$Dummy");
                    MTKHostCmdList.Add("$Dummy");

                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Tests the tag against each name in turn and returns the ID of the first match, or 0 when
        /// none matches. Most tests use Contains, so "$GNRMC" and "GNRMC,1" both give ID_GNRMC.
        /// Reordering the tests can change the result for a tag that contains more than one name.
        /// </summary>
        public static int GetNMEAID(string nmeaTag)
        {
            int ret = 0;
            if( true == nmeaTag.Contains("GPGGA"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GPGGA;
            }
            else if(true == nmeaTag.Contains("GNGGA"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GNGGA;
            }
            else if (true == nmeaTag.Contains("GPGSA"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GPGSA;
            }
            else if (true == nmeaTag.Contains("GLGSA"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GLGSA;
            }
            else if (true == nmeaTag.Contains("GAGSA"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GAGSA;
            }
            else if (true == nmeaTag.Contains("GNGSA"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GNGSA;
            }
            else if (true == nmeaTag.Contains("BDGSA"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_BDGSA;
            }
            else if (true == nmeaTag.Contains("GPRMC"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GPRMC;
            }
            else if(true == nmeaTag.Contains("GNRMC"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GNRMC;
            }
            else if (true == nmeaTag.Contains("GPGSV"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GPGSV;
            }
            else if (true == nmeaTag.Contains("GLGSV"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GLGSV;
            }
            else if (true == nmeaTag.Contains("GAGSV"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GAGSV;
            }
            else if (true == nmeaTag.Contains("BDGSV"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_BDGSV;
            }
            else if (true == nmeaTag.Contains("GBGSV"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GBGSV;
            }
            else if (true == nmeaTag.Contains("QZGSV"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_QZGSV;
            }
            else if(true == nmeaTag.Contains("GPRMB"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GPRMB;
            }
            else if (true == nmeaTag.Contains("GPZDA"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_GPZDA;
            }
            else if(true == nmeaTag.Contains("PSTMDRSTATE"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_PSTMDRSTATE;
            }
            else if(true == nmeaTag.Contains("PSTMDRSTEP"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_PSTMDRSTEP;
            }
            else if(true == nmeaTag.Contains("PSTMDRUPD"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_PSTMDRUPD;
            }
            else if (true == nmeaTag.Contains("PSTM3DGYRO"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_PSTM3DGYRO;
            }
            else if (true == nmeaTag.Contains("PSTM3DACC"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_PSTM3DACC;
            }
            else if (true == nmeaTag.Contains("PSTMDRCAL"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_PSTMDRCAL;
            }
            else if (true == nmeaTag.Equals("$PTWSIMU"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_DR_POS;
            }
            else if (true == nmeaTag.Equals("$PTWSBARO"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_DR_BARO;
            }
            else if (true == nmeaTag.Equals("$PTWSDR"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_DR_DETAIL;
            }
            else if (true == nmeaTag.Contains("IMU1T"))
            {
                ret = (int)NMEA_MESSAGE_ID.ID_DR_IO;
            }
            else
            {

            }
            return ret;
        }

        /// <summary>
        /// An exact, case-sensitive match of three display names, each to one tag; null or any
        /// other string returns null.
        /// </summary>
        public static string GetTagFromFullString(string str)
        {
            string ret = null;

            if(null != str)
            {
                if(true == str.Equals("JF2/JN3/SE880/SE868-V2"))
                {
                    ret = "J-F2";
                }
                else if (true == str.Equals("SL871/SL869-V2"))
                {
                    ret = "SL869-V2";
                }
                else if (true == str.Equals("SL869/SL869-DR"))
                {
                    ret = "SL869";
                }
               
                else
                {
                }

            }
            else
            {
            }
            return ret;
        }
        /// <summary>
        /// Two tags map to each display name, so a round trip through GetTagFromFullString can
        /// change the tag. "J-N3" comes back as "J-F2", "SL871" as "SL869-V2", and "SL869-DR" as
        /// "SL869". Null or unknown tags give null.
        /// </summary>
        public static string GetFullStringFromTag(string str)
        {
            string ret = null;

            if (null != str)
            {
                if ((true == str.Equals("J-F2")
                    ) ||
                    (true == str.Equals("J-N3"))) 
                {
                    ret = "JF2/JN3/SE880/SE868-V2";
                }
                else if ((true == str.Equals("SL871")) ||
                    (true == str.Equals("SL869-V2")))
                {
                    ret = "SL871/SL869-V2";
                }
                else if ((true == str.Equals("SL869")) ||
                    (true == str.Equals("SL869-DR")))
                {
                    ret = "SL869/SL869-DR";
                }

                else
                {
                }

            }
            else
            {
            }
            return ret;
        }


        /// <summary>
        /// Returns 1 or 0, with null or empty giving 0. Dots are never counted, so "-12.5" and
        /// "1.2.3" both give 1. A lone "-" also gives 1, since no character fails. ".5" gives 0,
        /// because a dot at index 0 is tested as a digit. Char.IsDigit accepts any Unicode decimal
        /// digit, not only 0 to 9.
        /// </summary>
        public static int IsDigitOnly(string str)
        {
            bool bNullOrWhiteSpace;
            bool ret = false;

            do
            {
                bNullOrWhiteSpace = string.IsNullOrEmpty(str);
                
                if (true != bNullOrWhiteSpace)
                {
                    int i;
                    int len;
                    char ch;
                    bool bTemp = true;

                    len = str.Length;

                    for (i = 0; i < len; i++)
                    {
                       
                        ch = str[i];

                        // a leading +/- and any "." after the first character are skipped.
                        if ((0 == i) && ((ch == '-') || ( ch == '+'))) 
                        {
                            continue;
                        }
                        else if ((0 < i) && ( ch == '.'))
                        {
                            continue;

                        }
                      
                        bTemp &= System.Char.IsDigit(ch);

                    }

                    ret = bTemp;
                }

            }while(false);

            return ret ? 1 : 0;
        }

        /// <summary>
        /// The arguments are max then min, and Random.Next gets them as (min, max), so min ≤ result
        /// &lt; max: RandNum(10, 5) returns 5 to 9, never 10. Equal bounds return min, and max
        /// below min makes Next throw ArgumentOutOfRangeException.
        /// </summary>
        public static UInt32 RandNum(UInt32 max, UInt32 min)
        {
            if (null == rnd)
            {
                rnd = new Random();
            }
            return (UInt32)rnd.Next((int)min, (int)max);
        }

        public static string GetSystemTimeStr()
        {
            System.DateTime t1;

            String ret = new string('\0', 50);

            int s1, m1, h1;


            t1 = System.DateTime.Now;

            s1 = t1.Second;
            m1 = t1.Minute;
            h1 = t1.Hour;

            // The hour is 0 to 23. For example, 9:05:03 gives "09:05:03" followed by two spaces
            // and the date in the current culture's short format.
            ret = h1.ToString("D2") + ":" + m1.ToString("D2") + ":" + s1.ToString("D2") + "  " + t1.ToShortDateString();

            return ret;
        }

        /// <summary>
        /// Splits on every character of delim, not on delim as one string, and returns the
        /// zero-based field cnt, or "0" when there are too few fields. For "a,b,,c" with ",", cnt 2
        /// gives "" and cnt 4 gives "0".
        /// </summary>
        public static string GetStrFieldByDelimCount(string str, int cnt, String delim)
        {
  
            string ret = new string('\0', 50);
            char[] charDelim = delim.ToCharArray();
            string[] strArray;

            strArray = str.Split(charDelim);
            if (cnt < strArray.Length)
            {
                ret = strArray[cnt];
            }
            else
            {
                ret = "0";
            }

            return ret;
        }

        /// <summary>
        /// Returns the part of fullName before its last PriraLorDef.BAKSLASH, and drops one more if
        /// the cut leaves one at the end. With no BAKSLASH the result stays "C:\". An exception,
        /// such as from a null fullName, shows an error box and returns whatever ret held at that
        /// point.
        /// </summary>
        public static string ExtractPathFromName(string fullName)
        {
            string ret;
            int pos;

            ret = @"C:\";
            try
            {
                String sPath = fullName;
                pos = fullName.LastIndexOf(PriraLorDef.BAKSLASH);

                if (pos > -1)
                {
                    ret = fullName.Substring(0, pos);

                    if (ret[ret.Length - 1] == PriraLorDef.BAKSLASH)
                        ret = ret.Substring(0, ret.Length - 1);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("Recording Error:\n" + e.Message, @"Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        public static string GetPCTimestamp()
        {
            System.DateTime t1;

            int ms, s1, m1, hh;

            t1 = System.DateTime.Now;

            ms = t1.Millisecond;
            s1 = t1.Second;
            m1 = t1.Minute;
            hh = t1.Hour;

            // The milliseconds follow a colon and are padded to three digits, so 14:07:09 and 45
            // ms gives "14:07:09:045".
            return hh.ToString("D2") + ":" + m1.ToString("D2") + ":" + s1.ToString("D2") + 
                ":" + ms.ToString("D3");
        }

        /// <summary>
        /// Test types from RST_HOT to RST_COLD pass through unchanged. Any other testT is shifted
        /// by module type: STM keeps it, EXT_MOD_SE880 subtracts 1, EXT_MOD_JF2 subtracts 2, and an
        /// unknown module type gives RST_HOT.
        /// </summary>
        public static int GetRstIndexPerModule(int modT , int testT)
        {
            int rstI;

            // if hot/warm/cold is selected, return copy of those since they are already converted.
            if ((testT >= (int)PriraLorDef.TEST_TYPE.RST_HOT) &&
                (testT <= (int)PriraLorDef.TEST_TYPE.RST_COLD))
            {
                rstI = testT;
            }
            else
            {

                switch (modT)
                {
                    case (int) PriraLorDef.MOD_TYPIE.MOD_TYPE_STM:
                        rstI = testT;
                        break;
                    // st380/SL869/SL871 - External Module
                    case (int) PriraLorDef.MOD_TYPIE.EXT_MOD_SE880:

                        rstI = testT - 1;
                        break;
                    //j-f2/jn3 - External Module
                    case (int)PriraLorDef.MOD_TYPIE.EXT_MOD_JF2:

                        rstI = testT - 2;
                        break;
                    default:
                        rstI = (int)PriraLorDef.TEST_TYPE.RST_HOT;
                        break;
                }
            }
            return rstI;
        }

        /// <summary>
        /// Builds the mean of the first valCnt entries step by step, folding each value into the
        /// previous mean. For [2, 4, 9] with valCnt 3 the steps are 2, then (2·1+4)/2 = 3, then
        /// (3·2+9)/3 = 5. valCnt 0 resets ValAvr to 0. A valCnt above the array length, or a
        /// negative one, returns the previous ValAvr unchanged.
        /// </summary>
        public static float GetAverageVal(float[] valArray, int valCnt)
        {
            int idx;
            if(valCnt == 0)
            {
                ValAvr = 0;
            }
           
            // safety condition check
            else if(valCnt <= valArray.Length)
            {
                for(idx = 0; idx < valCnt; idx ++)
                {
                    if(0 == idx)
                    {
                        ValAvr = valArray[0];
                    }
                    else
                    {
                        ValAvr = (ValAvr * idx + valArray[idx]) / (idx + 1);
                    }
                }
            }
            return ValAvr;
        }

        /// <summary>
        /// Swaps the two bytes, so 0x1234 becomes 0x3412. STON is identical, since the swap is its
        /// own inverse.
        /// </summary>
        public static UInt16 NTOS(UInt16 n)
        {
            return(UInt16) ((n << 8 & 0xFF00) | (n >> 8));
        }

        public static UInt16 STON(UInt16 n)
        {
            return (UInt16)((n << 8 & 0xFF00) | (n >> 8));
        }

        /// <summary>
        /// Reverses the four bytes. For 0x11223344 the left part ((0x3300 | 0x33440000) &lt;&lt; 8)
        /// is 0x44330000 once the overflowing bits fall off. The right part ((0x220000 | 0x1122)
        /// &gt;&gt; 8) is 0x2211, so the result is 0x44332211. LTON does the same.
        /// </summary>
        public static UInt32 NTOL(UInt32 n)
        {
            return (((n & 0xFF00) | (n << 16)) << 8) |
                    (((n & 0xFF0000) | (n >> 16)) >> 8);
        }
        public static UInt32 LTON(UInt32 n)
        {
            return (((n & 0xFF00) | (n << 16)) << 8) |
                    (((n & 0xFF0000) | (n >> 16)) >> 8);
        }

        // folder of the given name beside the program, null when it is not there
        public static string GetDirectoryPath(string dirName)
        {
            // BaseDirectory is the folder the application was loaded from, so the result does not
            // depend on the current working directory.
            string dirPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dirName);
            return System.IO.Directory.Exists(dirPath) ? dirPath : null;
        }

        // true when the port can be opened (no other program holds it)
        public static bool IsPortOpen(string portName)
        {
            try
            {
                // Any exception, from an unknown port name as well as a port in use, gives false.
                // On success the using block closes and disposes the port, so the check leaves
                // nothing open.
                using (System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(portName))
                {
                    port.Open();
                    port.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
