/*
 * Holds GPS scatter-plot samples in two forms: scaled integers and floating-point latitude,
 * longitude and altitude. It also holds a separate record of UTC time and the SV tracked count.
 * CGPSPositionLLA.GetPositionLLA turns one CScatterPlotPosition into a CGPSPositionLLA by dividing
 * out each scale factor.
 */
namespace PriraLor
{
    public class CScatterPlotPosition
    {
        //Constructors:
        public CScatterPlotPosition(int lLat, int lLon, int lAlt, int lHDOP, int lVDOP)
        {
            m_lLatitude = lLat;
            m_lLongitude = lLon;
            m_lAltitude = lAlt;
            m_lHDOP = lHDOP;
            m_lVDOP = lVDOP;
        }
        public CScatterPlotPosition()
        {
            m_lLatitude = 0;
            m_lLongitude = 0;
            m_lAltitude = 0;
            m_lHDOP = 0;
            m_lVDOP = 0;

        }
        //-----------------------------------------------------------------
        public int m_lLatitude;
        public int m_lLongitude;
        public int m_lAltitude;
        public int m_lHDOP;
        public int m_lVDOP;
    }

    public class CGPSPositionLLA
    {
        //Constructor: 
        public CGPSPositionLLA(double dLat, double dLon, double dAlt)
        {
            m_dLatitude = dLat;
            m_dLongitude = dLon;
            m_dAltitude = dAlt;
        }
        public CGPSPositionLLA()
        {
            m_dLatitude = 0.0;
            m_dLongitude = 0.0;
            m_dAltitude = 0.0;

        }
        //-----------------------------------------------------------------
        public double m_dLatitude;
        public double m_dLongitude;
        public double m_dAltitude;
        public double m_dHDOP;
        public double m_dVDOP;

        //-----------------------------------------------------------------
        //Get position in LLA format:
        static public CGPSPositionLLA GetPositionLLA(CScatterPlotPosition plotPos)
        {
            CGPSPositionLLA currPosLLA = new CGPSPositionLLA();
            currPosLLA.m_dLatitude = (double)plotPos.m_lLatitude / 1000000;
            currPosLLA.m_dLongitude = (double)plotPos.m_lLongitude / 1000000;
            currPosLLA.m_dAltitude = ((double)plotPos.m_lAltitude / 1000000) * 1000.0; //In meter
            currPosLLA.m_dHDOP = (double)plotPos.m_lHDOP / 100.0; //Average hdop stored multiply with 100
            currPosLLA.m_dVDOP = (double)plotPos.m_lVDOP / 100.0; //Average vdop stored multiply with 100

            return currPosLLA;
        }
    }

    public class CScatterPlotPanel
    {
        //Constructor:
        public CScatterPlotPanel(int hour, int min, int sec, int svTracked)
        {
            m_UTCHr = hour;
            m_UTCMin = min;
            m_UTCSec = sec;
            m_SVTracked = svTracked;
        }
        public CScatterPlotPanel()
        {
            m_UTCHr = 0;
            m_UTCMin = 0;
            m_UTCSec = 0;
            m_SVTracked = 0;
        }

        //-----------------------------------------------------------------
        public int m_UTCHr;
        public int m_UTCMin;
        public int m_UTCSec;
        public int m_SVTracked;
    }
}
