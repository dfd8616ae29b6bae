using System.Linq;
using System.Threading.Tasks;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.AP;
using Zallevia.Engp.Methods.Sys;
using Zallevia.Engp.Parser;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Parser.Methods;
using Zallevia.Engt.Contract;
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
    
        [Fact]
        public async Task ProvidedDeviceAnswersRequestsSentOverItsChannel()
        {
            var device = await _system.GetDeviceAsync();
            Assert.Equal(1024u, device.SupportedBufferSize);

            var bufferSize = new GetBufferSizeMethod1000(_system.Lib.EngpPackageIdProvider, device.SupportedEngpVersion);
            var state = new GetApSystemStateMethod20040(_system.Lib.EngpPackageIdProvider, device.SupportedEngpVersion);
            var bufferSizeRequest = bufferSize.PrepareRequest().Data;
            var stateRequest = state.PrepareRequest().Data;
            var channel = (EngpDeviceComChannel)_system.Lib.EngtComChannelProvider.GetComChannel(_system.RootPath);
            var responses = await channel.SendMultiAsync(new[] { bufferSizeRequest.requestFrame, stateRequest.requestFrame });

            var bufferSizeResult = bufferSize.ProcessResponse(responses[0], bufferSizeRequest.requestHeaderObject);
            var stateResult = state.ProcessResponse(responses[1], stateRequest.requestHeaderObject);
            Assert.True(bufferSizeResult.Successful, bufferSizeResult.Message.Value);
            Assert.Equal(1024u, bufferSizeResult.Data.BufferSize);
            Assert.True(stateResult.Successful, stateResult.Message.Value);
            Assert.Equal((ApSystemState)_system.Ap.SystemState, stateResult.Data.State);
        }

        [Fact]
        public async Task RequestToAnUnknownHopEndsWithTheGatewaysStatus()
        {
            var channel = _system.Lib.EngtComChannelProvider.GetComChannel(new LogicAddressPath(new[] { _system.RootPath.Value[0], (ushort)9 }));
            var method = new GetApSystemStateMethod20040(_system.Lib.EngpPackageIdProvider, new EngpVersion("BIN", 1, 1));

            var result = await method.ExecuteAsync(channel);

            Assert.False(result.Successful);
            Assert.Equal(EngtStatusCodes.UnknownHop, Assert.IsType<EngpEngtComChannelError>(result.Error).ErrorCode);
        }

        [Fact]
        public async Task LibEngtCarriesEngpPayloadsAndKeepsASharedConnection()
        {
            var second = await _system.Lib.ConnectionService.ConnectAsync(_system.EndPoint);
            Assert.True(second.Successful);
            Assert.True((await _system.Lib.ConnectionService.DisconnectAsync(second.Data.Id)).Successful);

            var method = new GetBufferSizeMethod1000(_system.Lib.EngpPackageIdProvider, new EngpVersion("BIN", 1, 1));
            var response = await _system.Lib.EngtComService.SendAsync(_system.RootPath,
                new EngtRequest { Bytes = method.PrepareRequest().Data.requestFrame, PayloadType = EngtPayloadType.EngpRequest });

            Assert.True(response.Successful);
            Assert.Equal(EngtPayloadType.EngpResponse, response.Data.PayloadType);
            var frame = new EngpFrameParser().Parse(response.Data.Bytes);
            Assert.Equal(1024u, GetBufferSize1000MethodDataResponseParser.Default.Parse(frame.Data.EngpMethodData).BufferSize);
        }
    }
}
