using _3S.CoDeSys.Core.StandIn;
using Xunit;
using ManagementBase = Zallevia.CoDeSys.Shared.ManagementBase;

namespace Codesys.Tests
{
    public class ManagementBaseTests
    {
        [Fact]
        public void GetDeviceIdGivesZeroForAnIdThatIsNotHex()
        {
            Assert.Equal(0x0A000001, ManagementBase.GetDeviceId(new DeviceIdentification(0x1000, "ethernet 0A000001", "1")));
            Assert.Equal(0, ManagementBase.GetDeviceId(new DeviceIdentification(0x1000, "ethernet not-set", "1")));
            Assert.Equal(0, ManagementBase.GetDeviceId(new DeviceIdentification(0x1000, "ethernet  0A000001", "1")));
        }
    }
}
