using Xunit;

namespace PriraLor.Tests
{
    public class SkeletonTests
    {
        // the count of RMC data fields tells the NMEA version the receiver speaks
        [Fact]
        public void NmeaVersionFollowsRmcFieldCount()
        {
            // Each step adds one RMC field: the mode indicator gives 2.30, and the navigation
            // status after it gives 4.10. A sentence that is not RMC gives VER_NONE.
            Assert.Equal(NMEA_VER_STD.VER_2_00, NMEAVerCompl.GetNMEAVer("$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W,*6A"));
            Assert.Equal(NMEA_VER_STD.VER_2_30, NMEAVerCompl.GetNMEAVer("$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W,A,*6A"));
            Assert.Equal(NMEA_VER_STD.VER_4_10, NMEAVerCompl.GetNMEAVer("$GNRMC,123519.00,A,4807.038,N,01131.000,E,0.0,0.0,230394,,,A,V,*0B"));
            Assert.Equal(NMEA_VER_STD.VER_NONE, NMEAVerCompl.GetNMEAVer("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47"));
        }

        // an MTK receiver speaking NMEA 4.10 shows GLONASS in its own SVID range, not in that of GPS
        [Fact]
        public unsafe void MtkGlonassDisplayRangeUnderNmea410()
        {
            int max, min;
            // The version detected here is kept and decides the range returned below, so this call
            // must come first.
            NMEAVerCompl.GetNMEAVer("$GNRMC,123519.00,A,4807.038,N,01131.000,E,0.0,0.0,230394,,,A,V,*0B");
            // Results come back through the pointers, max before min.
            NMEAVerCompl.GetSVIDRangeForDisplay(&max, &min, SAT_SRC_TYPE.SRC_GLONASS, MODULE_SEL_TYPE.TYPE_MTK);
            Assert.Equal(65, min);
            Assert.Equal(99, max);
        }

        // a full buffer is averaged over all its values
        [Fact]
        public void AverageOfFullBuffer()
        {
            // (10.5 + 20.5) / 2 = 15.5. The second argument is how many values are averaged.
            Assert.Equal(15.5f, PriraLorFuncs.GetAverageVal(new float[] { 10.5f, 20.5f }, 2));
        }
    }
}
