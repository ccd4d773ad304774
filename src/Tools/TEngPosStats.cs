using System;
using System.Runtime.InteropServices;

namespace PriraLor
{
        public class TEngPosStats
        {
                private bool m_EngPosStatsStart;

                private TEngDataCtrl m_EngDataCtrl;

                private string[] engPosStatsData;

                public bool EngPosStatsStart
                {
                        [return: MarshalAs(UnmanagedType.U1)]
                        get
                        {
                                return m_EngPosStatsStart;
                        }
                        [param: MarshalAs(UnmanagedType.U1)]
                        set
                        {
                                m_EngPosStatsStart = value;
                        }
                }

                public void AttachToEngPosStats(string message, ENG_POSSTATS_TYPE type, [MarshalAs(UnmanagedType.U1)] bool append)
                {
                        if (message == null || m_EngDataCtrl == null)
                        {
                                return;
                        }
                        string text = "";
                        if (message.Length == 0)
                        {
                                return;
                        }
                        if (!append)
                        {
                                if (m_EngDataCtrl.IsEngPosStatsFileOpened())
                                {
                                        if (!m_EngPosStatsStart)
                                        {
                                                string cmd = "UTCTime,TimeStep,RMCVal,GNSSQual,GPInVw,GPUsed,GPCNoMax,GPCNoAvg,GPCNoMin,GLInVw,GLUsed,GLCNoMax,GLCNoAvg,GLCNoMin,GAInVw,GAUsed,GACNoMax,GACNoAvg,GACNoMin,BDInVw,BDUsed,BDCNoMax,BDCNoAvg,BDCNoMin,IMU1T_GNOnly_Lat,IMU1T_GNOnly_Lon,RMCLat,RMCLon,DeltaLat,DeltaLon,Distance_M, PDOP, HDOP, VDOP\n";
                                                m_EngDataCtrl.WriteEngPosStatsFile(cmd);
                                                m_EngPosStatsStart = true;
                                        }
                                        else
                                        {
                                                bool complete = true;
                                                for (int i = 24; i <= 27; i++)
                                                {
                                                        if (engPosStatsData[i] == "")
                                                        {
                                                                complete = false;
                                                                break;
                                                        }
                                                }
                                                if (complete)
                                                {
                                                        double num =  Convert.ToDouble(engPosStatsData[24]);
                                                        double num2 = Convert.ToDouble(engPosStatsData[26]);
                                                        double num3 = Convert.ToDouble(engPosStatsData[25]);
                                                        double num4 = Convert.ToDouble(engPosStatsData[27]);
                                                        double num5 = num2 - num;
                                                        engPosStatsData[28] = num5.ToString();
                                                        double num6 = num4 - num3;
                                                        engPosStatsData[29] = num6.ToString();
                                                        double num7 = num * 3.14159265 / 180.0;
                                                        double num8 = num2 * 3.14159265 / 180.0;
                                                        double num9 = Math.Cos(num8) * Math.Cos(num7);
                                                        double num10 = Math.Cos(num6 * 3.14159265 / 180.0) * num9;
                                                        double num11 = Math.Acos(Math.Min(1.0, Math.Sin(num8) * Math.Sin(num7) + num10)) * 6371000.0;
                                                        engPosStatsData[30] = num11.ToString("F1");
                                                }
                                                text += engPosStatsData[0];
                                                for (int i = 1; i < 34; i++)
                                                {
                                                        text = text + ',' + engPosStatsData[i];
                                                }
                                                m_EngDataCtrl.WriteEngPosStatsFile(text + "\r\n");
                                        }
                                }
                                if (engPosStatsData != null && engPosStatsData.Length == 34 && (int)type < 34)
                                {
                                        if ((int)type == 0)
                                        {
                                                for (int i = 0; i < 34; i++)
                                                {
                                                        engPosStatsData[i] = "";
                                                }
                                        }
                                        engPosStatsData[(int)type] = message;
                                }
                                return;
                        }
                        if (engPosStatsData != null && engPosStatsData.Length == 34 && (int)type < 34)
                        {
                                engPosStatsData[(int)type] = message;
                        }
                }

                public TEngPosStats(TEngDataCtrl ctrl)
                {
                        m_EngDataCtrl = ctrl;
                        engPosStatsData = new string[34];
                        for (int i = 0; i < 34; i++)
                        {
                                engPosStatsData[i] = "";
                        }
                        m_EngPosStatsStart = false;
                }

                public TEngPosStats()
                {
                }
        }
}
