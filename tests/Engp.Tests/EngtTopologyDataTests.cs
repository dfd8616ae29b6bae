using System.Collections.Generic;
using System.Net;
using Zallevia.Engt;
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
    }
}
