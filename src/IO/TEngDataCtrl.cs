/*
 * TEngDataCtrl takes parsed receiver records tagged with an ENG_SRCDATA_TYPE, turns each value
 * into text and passes it to a TEngPosStats and a TEngSatsInfo collector with a tag naming the
 * field. Both collectors are built with this instance, and the log query and write methods give
 * access to the Fio taken from the DataSrc. The constructor taking a DataSrc must be used before
 * any other call, because the parameterless one leaves the collectors null. SetupInfoCtrl,
 * RespInfo and VerPollInfo hold setup polling state: counters, version strings, and a poll command
 * with its expected responses as ASCII byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace PriraLor
{
	public class TEngDataCtrl
	{
		private DataSrc theData;

		/// <summary>
		/// Captured once from the DataSrc, so a later change to data.fileIo is not seen here; when
		/// null, the query methods return false and the write methods drop the line.
		/// </summary>
		private Fio fileIo;

		private TEngPosStats m_TEngPosStats;

		private TEngSatsInfo m_TEngSatsInfo;

		/// <summary>
		/// Both collectors receive this instance, so they must be created after fileIo is set.
		/// </summary>
		public TEngDataCtrl(DataSrc data)
		{
			theData = data;
			fileIo = data.fileIo;
			m_TEngPosStats = new TEngPosStats(this);
			m_TEngSatsInfo = new TEngSatsInfo(this);
		}

		/// <summary>
		/// Leaves every field null: the Set methods then throw NullReferenceException, and
		/// EngDataProc catches the failure and shows an error box.
		/// </summary>
		public TEngDataCtrl()
		{
		}

		public void SetEngPosStatsStart(bool set)
		{
			m_TEngPosStats.EngPosStatsStart = set;
		}

		public void SetEngSatsInfoStart(bool set)
		{
			m_TEngSatsInfo.EngSatsInfoStart = set;
		}

		public bool IsEngPosStatsFileOpened()
		{
			Fio fio = fileIo;
			bool result;
			if (fio == null)
			{
				result = false;
			}
			else
			{
				result = fio.IsEngPosStatsFileOpened();
			}
			return result;
		}

		/// <summary>
		/// With no Fio the line is silently discarded rather than buffered.
		/// </summary>
		public void WriteEngPosStatsFile(string line)
		{
		    if (fileIo == null)
			    return;
		    fileIo.WriteEngPosStatsLog(line);
		}

		public bool IsEngSatsInfoFileOpened()
		{
		    Fio fio = fileIo;
		    bool result;
		    if (fio == null)
			    result = false;
		    else
			    result = fio.IsEngSatsInfoFileOpened();
		    return result;
		}

		public void WriteEngSatsInfoFile(string line)
		{
		    if (fileIo == null)
			    return;
		    fileIo.WriteEngSatsInfoLog(line);
		}

		/// <summary>
		/// A null payload is ignored, and types without a case fall to default and do nothing. Each
		/// payload is cast to the type its tag implies, so a mismatched payload throws
		/// InvalidCastException, which is caught below and shown in a message box rather than
		/// passed to the caller.
		/// </summary>
		public void EngDataProc(object pData, ENG_SRCDATA_TYPE type)
		{
		    try
		    {
			    if(pData != null)
			    {
				    switch(type)
				    {
					    case ENG_SRCDATA_TYPE.NMEA_GGA:
						    GGAPopulate(pData);
						    break;
					    case ENG_SRCDATA_TYPE.NMEA_RMC:
						    RMCPopulate(pData);
						    break;
					    case ENG_SRCDATA_TYPE.NMEA_GSA:
						    GSAPopulate(pData);
						    break;
					    case ENG_SRCDATA_TYPE.UTC_TIME:
					    {
						    double num;
						    string text;
						    // Parsed with the current culture, then rounded to whole units by
						    // "F0", for example "123519.6" gives 123519.6, which is written as
						    // "123520".
						    num = Convert.ToDouble((string)pData);
						    text = num.ToString("F0");
						    // UTC is the only value sent to both collectors, and the only one sent
						    // with false as the last argument.
						    m_TEngPosStats.AttachToEngPosStats(text, ENG_POSSTATS_TYPE.EPS_UTC, false);
						    m_TEngSatsInfo.AttachToEngSatsInfo(text, ENG_SATSINFO_TYPE.ESI_UTC, false);
						    break;
					    }
					    case ENG_SRCDATA_TYPE.UTC_TIMESTEP:
					    {
						    string value;
						    int num;
						    // Unboxing needs a boxed int exactly; a boxed long or short throws
						    // InvalidCastException here.
						    num = (int)pData;
						    value = num.ToString();
						    m_TEngPosStats.AttachToEngPosStats(value, ENG_POSSTATS_TYPE.EPS_UTCSTEP, true);
						    break;
					    }
					    case ENG_SRCDATA_TYPE.SATS_GPSINVW:
					    {
						    string value;
						    int num;
						    num = (int)pData;
						    value = num.ToString();
						    m_TEngPosStats.AttachToEngPosStats(value, ENG_POSSTATS_TYPE.EPS_GPINVW, true);
						    break;
					    }
					    // All four constellations share one method, which picks the matching set
					    // of tags.
					    case ENG_SRCDATA_TYPE.SATS_GPSUSE:
					    case ENG_SRCDATA_TYPE.SATS_GLOUSE:
					    case ENG_SRCDATA_TYPE.SATS_GALUSE:
					    case ENG_SRCDATA_TYPE.SATS_BDSUSE:
						    SatsUsePopulate(pData, type);
						    break;
					    case ENG_SRCDATA_TYPE.SATS_GLOINVW:
					    {
						    string value;
						    int num;
						    num = (int)pData;
						    value = num.ToString();
						    m_TEngPosStats.AttachToEngPosStats(value, ENG_POSSTATS_TYPE.EPS_GLINVW, true);
						    break;
					    }
					    case ENG_SRCDATA_TYPE.SATS_GALINVW:
					    {
						    string value;
						    int num;
						    num = (int)pData;
						    value = num.ToString();
						    m_TEngPosStats.AttachToEngPosStats(value, ENG_POSSTATS_TYPE.EPS_GAINVW, true);
						    break;
					    }
					    case ENG_SRCDATA_TYPE.SATS_BDSINVW:
					    {
						    string value;
						    int num;
						    num = (int)pData;
						    value = num.ToString();
						    m_TEngPosStats.AttachToEngPosStats(value, ENG_POSSTATS_TYPE.EPS_BDINVW, true);
						    break;
					    }
					    case ENG_SRCDATA_TYPE.TELITIMU1T:
						    IMU1TPopulate(pData);
						    break;
					    case ENG_SRCDATA_TYPE.SATSINFO_GPS:
					    {
						    // Satellite info strings are forwarded unchanged, each under its
						    // constellation's tag.
						    string strInfo;
						    strInfo = (string)pData;
						    m_TEngSatsInfo.AttachToEngSatsInfo(strInfo, ENG_SATSINFO_TYPE.ESI_SATS_GPS, true);
						    break;
					    }
					    case ENG_SRCDATA_TYPE.SATSINFO_GLO:
					    {
						    string strInfo;
						    strInfo = (string)pData;
						    m_TEngSatsInfo.AttachToEngSatsInfo(strInfo, ENG_SATSINFO_TYPE.ESI_SATS_GLONASS, true);
						    break;
					    }
					    case ENG_SRCDATA_TYPE.SATSINFO_GAL:
					    {
						    string strInfo;
						    strInfo = (string)pData;
						    m_TEngSatsInfo.AttachToEngSatsInfo(strInfo, ENG_SATSINFO_TYPE.ESI_SATS_GALILEO, true);
						    break;
					    }
					    case ENG_SRCDATA_TYPE.SATSINFO_BDS:
					    {
						    string strInfo;
						    strInfo = (string)pData;
						    m_TEngSatsInfo.AttachToEngSatsInfo(strInfo, ENG_SATSINFO_TYPE.ESI_SATS_BEIDOU, true);
						    break;
					    }
					    default:
						    break;
				    }
			    }
		    }
		    catch (Exception ex)
		    {
		    	// The message names this class's full type name together with the exception text.
		    	MessageBox.Show("EngDataProc Error: \r\n" + GetType().FullName + " " + ex.Message);
		    }
		}

		/// <summary>
		/// GNSS quality goes to both collectors; altitude is formatted to one decimal, for example
		/// 545.42 gives "545.4", and filed only under the sats-info ESI_ALT_HAE tag.
		/// </summary>
		private void GGAPopulate(object pData)
		{
			NP_DATA_GGA gga = (NP_DATA_GGA)pData;
			if (gga != null)
			{
				string strQual = gga.nGPSQuality.ToString();
				m_TEngPosStats.AttachToEngPosStats(strQual, ENG_POSSTATS_TYPE.EPS_GGAGPSQUAL, true);
				m_TEngSatsInfo.AttachToEngSatsInfo(strQual, ENG_SATSINFO_TYPE.ESI_GGAGPSQUAL, true);
				string strHae = gga.dAltitudeMSL.ToString("F1");
				m_TEngSatsInfo.AttachToEngSatsInfo(strHae, ENG_SATSINFO_TYPE.ESI_ALT_HAE, true);
			}
		}

		private void RMCPopulate(object pData)
		{
			NP_DATA_RMC rmc = (NP_DATA_RMC)pData;
			if (rmc != null)
			{
				// Only a status value of exactly 65 yields "1"; any other value, including 0,
				// yields "0".
				string strRmcValid = ((rmc.nDataValid != 65) ? 0 : 1).ToString();
				m_TEngPosStats.AttachToEngPosStats(strRmcValid, ENG_POSSTATS_TYPE.EPS_RMCVAL, true);
				m_TEngSatsInfo.AttachToEngSatsInfo(strRmcValid, ENG_SATSINFO_TYPE.ESI_RMCVAL, true);
				// "F8" keeps eight decimals, so 24.123456789 becomes "24.12345679"; longitude uses
				// the same format.
				string strLat = rmc.dLatitude.ToString("F8");
				m_TEngPosStats.AttachToEngPosStats(strLat, ENG_POSSTATS_TYPE.EPS_RMCLAT, true);
				m_TEngSatsInfo.AttachToEngSatsInfo(strLat, ENG_SATSINFO_TYPE.ESI_RMCLAT, true);
				string strLon = rmc.dLongitude.ToString("F8");
				m_TEngPosStats.AttachToEngPosStats(strLon, ENG_POSSTATS_TYPE.EPS_RMCLON, true);
				m_TEngSatsInfo.AttachToEngSatsInfo(strLon, ENG_SATSINFO_TYPE.ESI_RMCLON, true);
				// Speed and course keep three decimals and go only to the sats-info collector.
				string strGspeed = rmc.dGroundSpeed.ToString("F3");
				m_TEngSatsInfo.AttachToEngSatsInfo(strGspeed, ENG_SATSINFO_TYPE.ESI_SPEED, true);
				string strCourse = rmc.dCourse.ToString("F3");
				m_TEngSatsInfo.AttachToEngSatsInfo(strCourse, ENG_SATSINFO_TYPE.ESI_COURSE, true);
			}
		}

		private void GSAPopulate(object pData)
		{
			NP_DATA_GSA gsa = (NP_DATA_GSA)pData;
			if (gsa != null)
			{
				// Default formatting with the current culture and no fixed decimals, unlike the
				// RMC fields: 1.5 gives "1.5" and 2.0 gives "2".
				string strPdop = string.Format("{0}", gsa.dPDOP);
				m_TEngPosStats.AttachToEngPosStats(strPdop, ENG_POSSTATS_TYPE.EPS_PDOP, true);
				string strHdop = string.Format("{0}", gsa.dHDOP);
				m_TEngPosStats.AttachToEngPosStats(strHdop, ENG_POSSTATS_TYPE.EPS_HDOP, true);
				string strVdop = string.Format("{0}", gsa.dVDOP);
				m_TEngPosStats.AttachToEngPosStats(strVdop, ENG_POSSTATS_TYPE.EPS_VDOP, true);
			}
		}

		/// <summary>
		/// Each constellation sends the same four values (used count, max, average and min) and
		/// only the tags differ; only the average is fixed to one decimal.
		/// </summary>
		private void SatsUsePopulate(object pData, ENG_SRCDATA_TYPE type)
		{
			SatsUseInfo satsUseInfo = (SatsUseInfo)pData;
			if (satsUseInfo != null)
			{
				switch (type)
				{
				case ENG_SRCDATA_TYPE.SATS_GPSUSE:
				{
					string strGpUsed = satsUseInfo.Used.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGpUsed, ENG_POSSTATS_TYPE.EPS_GPUSED, true);
					string strGpMax = satsUseInfo.CNoMax.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGpMax, ENG_POSSTATS_TYPE.EPS_GPCNMAX, true);
					string strGpAvg = satsUseInfo.CNoAvr.ToString("F1");
					m_TEngPosStats.AttachToEngPosStats(strGpAvg, ENG_POSSTATS_TYPE.EPS_GPCNAVG, true);
					string strGpMin = satsUseInfo.CNoMin.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGpMin, ENG_POSSTATS_TYPE.EPS_GPCNMIN, true);
					break;
				}
				case ENG_SRCDATA_TYPE.SATS_GLOUSE:
				{
					string strGlUsed = satsUseInfo.Used.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGlUsed, ENG_POSSTATS_TYPE.EPS_GLUSED, true);
					string strGlMax = satsUseInfo.CNoMax.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGlMax, ENG_POSSTATS_TYPE.EPS_GLCNMAX, true);
					string strGlAvg = satsUseInfo.CNoAvr.ToString("F1");
					m_TEngPosStats.AttachToEngPosStats(strGlAvg, ENG_POSSTATS_TYPE.EPS_GLCNAVG, true);
					string strGlMin = satsUseInfo.CNoMin.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGlMin, ENG_POSSTATS_TYPE.EPS_GLCNMIN, true);
					break;
				}
				case ENG_SRCDATA_TYPE.SATS_GALUSE:
				{
					string strGaUsed = satsUseInfo.Used.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGaUsed, ENG_POSSTATS_TYPE.EPS_GAUSED, true);
					string strGaMax = satsUseInfo.CNoMax.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGaMax, ENG_POSSTATS_TYPE.EPS_GACNMAX, true);
					string strGaAvg = satsUseInfo.CNoAvr.ToString("F1");
					m_TEngPosStats.AttachToEngPosStats(strGaAvg, ENG_POSSTATS_TYPE.EPS_GACNAVG, true);
					string strGaMin = satsUseInfo.CNoMin.ToString();
					m_TEngPosStats.AttachToEngPosStats(strGaMin, ENG_POSSTATS_TYPE.EPS_GACNMIN, true);
					break;
				}
				case ENG_SRCDATA_TYPE.SATS_BDSUSE:
				{
					string strBdUsed = satsUseInfo.Used.ToString();
					m_TEngPosStats.AttachToEngPosStats(strBdUsed, ENG_POSSTATS_TYPE.EPS_BDUSED, true);
					string strBdMax = satsUseInfo.CNoMax.ToString();
					m_TEngPosStats.AttachToEngPosStats(strBdMax, ENG_POSSTATS_TYPE.EPS_BDCNMAX, true);
					string strBdAvg = satsUseInfo.CNoAvr.ToString("F1");
					m_TEngPosStats.AttachToEngPosStats(strBdAvg, ENG_POSSTATS_TYPE.EPS_BDCNAVG, true);
					string strBdMin = satsUseInfo.CNoMin.ToString();
					m_TEngPosStats.AttachToEngPosStats(strBdMin, ENG_POSSTATS_TYPE.EPS_BDCNMIN, true);
					break;
				}
				}
			}
		}

		/// <summary>
		/// IMU latitude and longitude use default formatting, not the eight-decimal format used for
		/// RMC positions.
		/// </summary>
		private void IMU1TPopulate(object pData)
		{
			DATA_MODRIMU1T imu1T = (DATA_MODRIMU1T)pData;
			if (imu1T != null)
			{
				string strImuLat = string.Format("{0}", imu1T.dLatitude);
				m_TEngPosStats.AttachToEngPosStats(strImuLat, ENG_POSSTATS_TYPE.EPS_IMULAT, true);
				string strImuLon = string.Format("{0}", imu1T.dLongitude);
				m_TEngPosStats.AttachToEngPosStats(strImuLon, ENG_POSSTATS_TYPE.EPS_IMULON, true);
			}
		}
	}

	/// <summary>
	/// The poll state, version strings, counters and skip count are public fields, set directly by
	/// callers.
	/// </summary>
	public class SetupInfoCtrl : IDisposable
	{
		public SETUP_POLL_STATE pollState;

		public bool sdkFwVerDetected;

		public string sdkFwVer;

		public int nmeaCntToAbort;

		public string ptwsVer;

		public int rawCntToAbort;

		public int skipCount;

		public int RawCntToAbort
		{
			get
			{
				return rawCntToAbort;
			}
			set
			{
				rawCntToAbort = value;
			}
		}

		public int NmeaCntToAbort
		{
			get
			{
				return nmeaCntToAbort;
			}
			set
			{
				nmeaCntToAbort = value;
			}
		}

		/// <summary>
		/// detCnt seeds skipCount; version strings start empty rather than null, and both abort
		/// counters start at zero.
		/// </summary>
		public SetupInfoCtrl(SETUP_POLL_STATE state, int detCnt)
		{
			pollState = state;
			sdkFwVer = "";
			skipCount = detCnt;
			ptwsVer = "";
			nmeaCntToAbort = 0;
			rawCntToAbort = 0;
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Standard dispose pattern: the virtual overload is empty, so nothing is released unless a
		/// subclass overrides it.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Holds one expected response as bytes, with two counters that start at zero.
	/// </summary>
	public class RespInfo
	{
		public byte[] byteArr;

		public int matchCnt;

		public int srcIndx;

		public RespInfo(string str)
		{
			byteArr = new byte[str.Length];
			// ASCII encoding gives one byte per char and turns non-ASCII chars into '?', so the
			// array length equals str.Length; a null str throws at str.Length.
			byteArr = Encoding.ASCII.GetBytes(str);
			matchCnt = 0;
			srcIndx = 0;
		}
	}

	public class VerPollInfo : IDisposable
	{
		public string strPollCmd;

		public int nRespMaxLen;

		public int nRollDetCount;

		public List<RespInfo> respList;

		/// <summary>
		/// nRespMaxLen ends as the length of the longest response, for example ["$PVER", "OK"]
		/// gives 5. An empty list leaves it at 0 and respList empty, and a null list throws
		/// NullReferenceException.
		/// </summary>
		public VerPollInfo(string _pollCmd, List<string> resLis)
		{
			nRollDetCount = 0;
			strPollCmd = _pollCmd;
			respList = new List<RespInfo>();
			if (resLis.Count > 0)
			{
				nRespMaxLen = 0;
				foreach (string resp in resLis)
				{
					respList.Add(new RespInfo(resp));
					if (nRespMaxLen < resp.Length)
						nRespMaxLen = resp.Length;
				}
			}
		}

		/// <summary>
		/// Leaves strPollCmd and respList null, so callers must set them before use.
		/// </summary>
		public VerPollInfo()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
