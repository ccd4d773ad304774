/*
 * Buffers one row of position statistics field by field and writes it as a comma-separated line
 * through TEngDataCtrl. Each field type indexes a slot in engPosStatsData. Append calls only fill
 * their slot. A non-append call first flushes the buffered row to the file, or writes the header
 * on the first such call after the file is open, and then stores its message. A non-append EPS_UTC
 * message clears every slot before storing, so UTC starts a fresh row. Nothing happens for a null
 * or empty message, or when the parameterless constructor left no TEngDataCtrl.
 */
using System;

namespace PriraLor
{
        public class TEngPosStats
        {
                /// <summary>
                /// Set once the header line has been written; until then a non-append call writes
                /// the header instead of a row. Setting it back to false through the property makes
                /// the next non-append call write the header again.
                /// </summary>
                private bool m_EngPosStatsStart;

                private TEngDataCtrl m_EngDataCtrl;

                /// <summary>
                /// One string per ENG_POSSTATS_TYPE value below EPS_MAX, empty until that field is
                /// received. The array order is the column order of each row.
                /// </summary>
                private string[] engPosStatsData;

                public bool EngPosStatsStart
                {
                        get
                        {
                                return m_EngPosStatsStart;
                        }
                        set
                        {
                                m_EngPosStatsStart = value;
                        }
                }

                public void AttachToEngPosStats(string message, ENG_POSSTATS_TYPE type, bool append)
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
                                                // Deltas and distance are derived only when every
                                                // slot from EPS_IMULAT through EPS_RMCLON holds a
                                                // value. Otherwise those columns keep whatever the
                                                // slots already hold, which is empty after a UTC
                                                // reset.
                                                bool complete = true;
                                                for (int i = (int)ENG_POSSTATS_TYPE.EPS_IMULAT; i <= (int)ENG_POSSTATS_TYPE.EPS_RMCLON; i++)
                                                {
                                                        if (engPosStatsData[i] == "")
                                                        {
                                                                complete = false;
                                                                break;
                                                        }
                                                }
                                                if (complete)
                                                {
                                                        double imuLat = Convert.ToDouble(engPosStatsData[(int)ENG_POSSTATS_TYPE.EPS_IMULAT]);
                                                        double rmcLat = Convert.ToDouble(engPosStatsData[(int)ENG_POSSTATS_TYPE.EPS_RMCLAT]);
                                                        double imuLon = Convert.ToDouble(engPosStatsData[(int)ENG_POSSTATS_TYPE.EPS_IMULON]);
                                                        double rmcLon = Convert.ToDouble(engPosStatsData[(int)ENG_POSSTATS_TYPE.EPS_RMCLON]);
                                                        double deltaLat = rmcLat - imuLat;
                                                        engPosStatsData[(int)ENG_POSSTATS_TYPE.EPS_DELTA_LAT] = deltaLat.ToString();
                                                        double deltaLon = rmcLon - imuLon;
                                                        engPosStatsData[(int)ENG_POSSTATS_TYPE.EPS_DELTA_LON] = deltaLon.ToString();
                                                        double imuLatRad = imuLat * 3.14159265 / 180.0;
                                                        double rmcLatRad = rmcLat * 3.14159265 / 180.0;
                                                        double cosLats = Math.Cos(rmcLatRad) * Math.Cos(imuLatRad);
                                                        double cosLonTerm = Math.Cos(deltaLon * 3.14159265 / 180.0) * cosLats;
                                                        // Great-circle distance in metres by the spherical
                                                        // law of cosines with a 6371000 m radius. Math.Min
                                                        // clamps rounding above 1, which would otherwise
                                                        // make Acos return NaN. For equal longitudes and
                                                        // latitudes 0 and 0.001, the angle is 0.001 degrees,
                                                        // about 1.745e-5 rad, which gives 111.2 m as written
                                                        // with F1.
                                                        double distance = Math.Acos(Math.Min(1.0, Math.Sin(rmcLatRad) * Math.Sin(imuLatRad) + cosLonTerm)) * 6371000.0;
                                                        engPosStatsData[(int)ENG_POSSTATS_TYPE.EPS_DISTANCE] = distance.ToString("F1");
                                                }
                                                // Joins all EPS_MAX slots with commas in enum order,
                                                // empty slots included, so every row has the same
                                                // column count.
                                                text += engPosStatsData[0];
                                                for (int i = 1; i < (int)ENG_POSSTATS_TYPE.EPS_MAX; i++)
                                                {
                                                        text = text + ',' + engPosStatsData[i];
                                                }
                                                m_EngDataCtrl.WriteEngPosStatsFile(text + "\r\n");
                                        }
                                }
                                // Runs whether or not the file is open, so fields keep
                                // accumulating before logging starts. The length and type checks
                                // keep the index inside the array.
                                if (engPosStatsData != null && engPosStatsData.Length == (int)ENG_POSSTATS_TYPE.EPS_MAX && type < ENG_POSSTATS_TYPE.EPS_MAX)
                                {
                                        if (type == ENG_POSSTATS_TYPE.EPS_UTC)
                                        {
                                                for (int i = 0; i < (int)ENG_POSSTATS_TYPE.EPS_MAX; i++)
                                                {
                                                        engPosStatsData[i] = "";
                                                }
                                        }
                                        engPosStatsData[(int)type] = message;
                                }
                                return;
                        }
                        if (engPosStatsData != null && engPosStatsData.Length == (int)ENG_POSSTATS_TYPE.EPS_MAX && type < ENG_POSSTATS_TYPE.EPS_MAX)
                        {
                                engPosStatsData[(int)type] = message;
                        }
                }

                public TEngPosStats(TEngDataCtrl ctrl)
                {
                        m_EngDataCtrl = ctrl;
                        engPosStatsData = new string[(int)ENG_POSSTATS_TYPE.EPS_MAX];
                        for (int i = 0; i < (int)ENG_POSSTATS_TYPE.EPS_MAX; i++)
                        {
                                engPosStatsData[i] = "";
                        }
                        m_EngPosStatsStart = false;
                }

                /// <summary>
                /// Leaves m_EngDataCtrl and the buffer null, so AttachToEngPosStats returns at its
                /// first check.
                /// </summary>
                public TEngPosStats()
                {
                }
        }
}
