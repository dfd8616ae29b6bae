using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using Zallevia.Engt;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;
using Xunit;

namespace Engp.Tests
{
    public class EngtTopologyDataTests
    {
        [Fact]
        public void EqualTopologiesAreFoundInASet()
        {
            var gateway = new EngtDevice { LogicAddress = 1 };
            var endPoint = new IPEndPoint(IPAddress.Loopback, 4711);
            var first = new EngtTopologyData(endPoint, new EngtTopologyDevice(gateway, null));
            var second = new EngtTopologyData(endPoint, new EngtTopologyDevice(gateway, null));

            Assert.Equal(first, second);
            Assert.Contains(second, new HashSet<EngtTopologyData> { first });
        }

        [Fact]
        public void SeparatelyReadCopiesOfADeviceAreEqual()
        {
            EngtDevice Read() => new EngtDevice
            {
                LogicAddress = 1,
                Interfaces = new ReadOnlyCollection<NetworkInterface>(new[]
                {
                    new NetworkInterface { InterfaceId = 1, Devices = new ReadOnlyCollection<EngtDevice>(new[] { new EngtDevice { LogicAddress = 2 } }) }
                })
            };

            Assert.Equal(Read(), Read());
        }

        [Fact]
        public void LogicAddressPathTryParseRejectsWhatIsNoAddress()
        {
            Assert.True(LogicAddressPath.TryParse("0x0001,0x002A", out var path));
            Assert.Equal(new ushort[] { 1, 0x2A }, path.Value);
            Assert.False(LogicAddressPath.TryParse("0x10000", out _));
            Assert.False(LogicAddressPath.TryParse("0x00G1", out _));
        }
    }
}
