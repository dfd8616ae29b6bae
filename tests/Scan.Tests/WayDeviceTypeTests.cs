using Xunit;
using Zallevia.Scan.Protocol.WAY;
using Zallevia.Scan.WhereAreYou;
using Zallevia.Scan.WhereAreYou.Devices;

namespace Scan.Tests
{
    /// <summary>
    /// One WAY device type serves every scanned device of its family: part number and product name are those of the
    /// device asked about, not of the one matched last.
    /// </summary>
    public class WayDeviceTypeTests
    {
        private static WAYInformationVar Scanned(DeviceBase type, string driver)
        {
            var answer = new WAYInfoV7 { Driver = driver, Kernel = "", CPU = "", MACAddress = "00:0E:F0:00:00:01" };
            Assert.True(type.IsDevice(answer));
            return new WAYInformationVar(answer, type, "way");
        }

        [Fact]
        public void Two_cmmt_as_pn_drives_keep_their_own_part_number_and_product_name()
        {
            var type = new DeviceCMMT_AS_PN(null, null);
            var first = Scanned(type, "CMMT-AS-C2-3A-PN-S1 (5340814) PROFINET IO V2.1");
            Scanned(type, "CMMT-AS-C4-3A-PN-S1 (5340815) PROFINET IO V2.1");

            Assert.Equal("5340814", type.GetPartNumber(first));
            Assert.Equal("CMMT-AS-C2-3A-PN-S1", type.GetProductName(first));
        }

        [Fact]
        public void Two_cmmt_st_pn_drives_keep_their_own_part_number_and_product_name()
        {
            var type = new DeviceCMMT_ST_PN(null, null);
            var first = Scanned(type, "CMMT-ST-C8-1C-PN-S0 (8084004) PROFINET IO V1.0");
            Scanned(type, "CMMT-ST-C8-1C-PN-S0 (8084008) PROFINET IO V1.0");

            Assert.Equal("8084004", type.GetPartNumber(first));
            Assert.Equal("CMMT-ST-C8-1C-PN-S0", type.GetProductName(first));
        }

        [Fact]
        public void Two_hepp_pn_grippers_keep_their_own_part_number_and_product_name()
        {
            var type = new DeviceHEPP_PN(null, null);
            var first = Scanned(type, "HEPP-28-30-PN-S-M8 (8117631) PROFINET IO V1.0");
            Scanned(type, "HEPP-36-45-PN-S-M8 (8117630) PROFINET IO V1.0");

            Assert.Equal("8117631", type.GetPartNumber(first));
            Assert.Equal("HEPP-28-30-PN", type.GetProductName(first));
        }
    }
}
