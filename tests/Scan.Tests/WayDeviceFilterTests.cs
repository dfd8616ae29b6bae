using Xunit;
using Zallevia.Scan.Protocol.WAY;
using Zallevia.Scan.WhereAreYou;
using Zallevia.Scan.WhereAreYou.Devices;

namespace Scan.Tests
{
    /// <summary>
    /// The WAY device filters judge a search answer by its own driver and kernel text, and give the version and part
    /// number of the device asked about, not of the one checked last.
    /// </summary>
    public class WayDeviceFilterTests
    {
        private static WAYInfoV7 Answer(string driver, string kernel = "")
        {
            return new WAYInfoV7 { Driver = driver, Kernel = kernel, MACAddress = "00:0E:F0:00:00:01" };
        }

        [Fact]
        public void A_cted_answer_is_judged_and_described_by_its_own_texts()
        {
            var cted = new DeviceCTED(null, null);
            var first = Answer("CTED-MP-P-M12 1.2.3 PN (8208383)", "Linux VABX-A-P-EL-CTED");
            var second = Answer("CTED-MP-S-M8 2.0.1 PN (8208386)", "Linux VABX-A-S-EL-CTED");
            Assert.True(cted.IsDevice(first));
            Assert.True(cted.IsDevice(second));

            Assert.Equal("1.2.3", cted.GetAppVersion(first));
            Assert.Equal("8208383", cted.GetPartNumber(new WAYInformationVar(first, cted, "first")));

            // no VABX code of its own, and a driver text of too few words
            Assert.False(cted.IsDevice(Answer("CTED-MP-S-M8 2.0.1 PN (8208386)", "Linux")));
            Assert.False(cted.IsDevice(Answer("CTED-MP 2.0.1", "Linux VABX-A-S-EL-CTED")));
        }

        [Fact]
        public void A_profinet_answer_gives_the_version_after_the_v()
        {
            var fb33 = new DeviceCPX_FB33(null, null);
            Assert.Equal("3.1.6", fb33.GetAppVersion(Answer("CPX-FB33 ProfiNet IO V 3.1.6\r\n")));
            Assert.Equal("2.25.1", fb33.GetAppVersion(Answer("CPX-FB33 ProfiNet IO V 2.25.1 AD0000")));
        }
    }
}
