using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using EngtGatewayStandIn;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.Ap;
using Zallevia.Engp.Contract.Services.FirmwareUpdate;
using Zallevia.Engp.Engt.Services;
using Zallevia.Engp.Services.Ap;
using Zallevia.Engp.Services.Ap.ApTopology;
using Zallevia.Engp.Services.File;
using Zallevia.Engp.Services.FirmwareUpdate;
using Zallevia.Engp.Services.Parameter;
using Zallevia.Engp.Services.Sys;
using Xunit;

namespace Engp.Tests
{
    [Collection("ENGT system")]
    public class ServiceTests
    {
        private readonly EngtSystem _system;

        public ServiceTests(EngtSystem system)
        {
            _system = system;
        }

        /// <summary>
        /// The device as a host hands it to the services through the plug-in contract.
        /// </summary>
        private sealed class HostDevice : IEngpDevice
        {
            public HostDevice(Zallevia.Engp.Workflows.IEngpDevice device)
            {
                SupportedMethods = device.SupportedMethods;
                SupportedEngpVersion = new EngpVersion(device.SupportedEngpVersion.Format, device.SupportedEngpVersion.Major, device.SupportedEngpVersion.Minor);
                SupportedBufferSize = device.SupportedBufferSize;
                ComChannel = device.ComChannel;
            }

            public uint[] SupportedMethods { get; }
            public EngpVersion SupportedEngpVersion { get; }
            public uint SupportedBufferSize { get; }
            public IComChannel ComChannel { get; }
        }

        private async Task<IEngpDevice> Device(ushort? apAddress = null) => new HostDevice(await _system.GetDeviceAsync(apAddress));

        private IEngpPackageIdProvider Ids => _system.Lib.EngpPackageIdProvider;

        [Fact]
        public async Task ParameterAndFileServicesReadFromTheDevice()
        {
            var serial = await new ParameterService(Ids).ReadParameterValueAsync<uint>(await Device(3), ApSystem.ParameterSerialNumber, 0);
            var raw = await new ParameterService(Ids).ReadParameterValueAsync(await Device(3), ApSystem.ParameterSerialNumber, 0);
            var profile = await new FileService(Ids).GetFileServiceTypeAsync(await Device());
            var file = await new FileService(Ids).ReadFileAsync(await Device(), ApSystem.ApTopologyFileName, 256);

            Assert.Equal(0x00A10003u, serial.Data);
            Assert.Equal(4, raw.Data.Length);
            Assert.Equal(ApSystem.FileServiceProfile, profile.Data.FileServiceProfile);
            Assert.True(file.Successful, file.Message.Value);
            Assert.Contains("\"ApAsicList\"", Encoding.UTF8.GetString(file.Data));
        }

        [Fact]
        public async Task EngtDeviceServiceScansTheGatewayForItsModules()
        {
            var result = await new EngtDeviceService(Ids).ScanEngtGatewayDeviceAsync(await Device());

            Assert.True(result.Successful, result.Message.Value);
            Assert.True(result.Data.IsEngtGateway);
            Assert.Equal(new ushort[] { 2, 3 }, result.Data.Interfaces.Single().Devices.Select(d => d.LogicAddress));
        }

        [Fact]
        public async Task ApTopologyServiceLinksEveryModuleToItsNeighbours()
        {
            var result = await new ApTopologyService(Ids).ScanTopologyAsync(await Device());

            Assert.True(result.Successful, result.Message.Value);
            Assert.Equal(3, result.Data.AllNodes.Count);
            Assert.Equal(1, result.Data.Root.KoKaAddress);
            var middle = result.Data.AllNodes.Single(n => n.KoKaAddress == 2);
            Assert.Equal(0u, middle.LeftNeighbor.ManKaId);
            Assert.Equal(0x2303u, middle.RightNeighbor.ManKaId);
        }

        [Fact]
        public async Task SystemServicesSetStateAndRestart()
        {
            var device = await Device();

            var bufferSize = await new SystemService(Ids).GetBufferSizeAsync(device);
            var set = await new ApSystemService(Ids).SetApSystemStateAsync(device, ApSystemState.Configuration);
            var restart = await new SystemService(Ids).RestartSystemAsync(device);
            var get = await new ApSystemService(Ids).GetApSystemStateAsync(device);

            Assert.Equal(1024u, bufferSize.Data.BufferSize);
            Assert.Equal("BIN", bufferSize.Data.EngpVersion.Format);
            Assert.Equal(ApSystemState.Configuration, set.Data);
            Assert.True(restart.Successful, restart.Message.Value);
            Assert.Equal(ApSystemState.Operation, get.Data);
        }

        [Fact]
        public async Task FirmwareUpdateServiceUpdatesTheChosenModule()
        {
            var revision = _system.Ap.FindModule(3).FirmwareRevision;
            var package = new MemoryStream(new byte[700]);

            var result = await new FirmwareUpdateService(Ids).UpdateFirmwareAsync(await Device(), package,
                new[] { new FirmwareUpdateSpecificationByOffset { LogicAddress = 3, FFWPOffset = 200 } });

            Assert.True(result.Successful, result.Message.Value);
            Assert.Equal(FirmwareUpdateState.UpdateFinished, result.Data.FirmwareUpdateState);
            Assert.Contains("500 bytes", result.Data.FirmwareUpdateLog);
            Assert.Equal(revision + 1, _system.Ap.FindModule(3).FirmwareRevision);
        }
    }
}
