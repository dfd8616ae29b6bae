using System.Linq;
using Zallevia.Engt.Contract.EngtTopology;
using Xunit;

namespace Engp.Tests
{
    [Collection("ENGT system")]
    public class EngtScanTests
    {
        private readonly EngtSystem _system;

        public EngtScanTests(EngtSystem system)
        {
            _system = system;
        }

        [Fact]
        public void ScanBuildsTheGatewayTopologyWithItsModules()
        {
            var gateway = _system.Lib.DeviceManager.GetDevice(_system.RootPath);

            Assert.Equal("CPXAPIEP1", gateway.ZalleviaProductKey);
            var modules = gateway.Interfaces.Single(i => i.TechnologyType == TechnologyType.Ap).Devices;
            Assert.Equal(new[] { "CPXAPI8DI", "VAEMAP4" }, modules.Select(m => m.ZalleviaProductKey));
            var topology = _system.Lib.TopologyDataProvider.GetTopologyData(_system.RootPath);
            Assert.Equal(3, topology.Devices.Count);
        }
    }
}
