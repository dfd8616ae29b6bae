using System;
using System.Net;
using System.Threading.Tasks;
using EngtGatewayStandIn;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows;
using Zallevia.Engt.Contract;
using Xunit;

namespace Engp.Tests
{
    /// <summary>
    /// The AP system stand-in behind its ENGT gateway on a free loopback port, and one ENGP/ENGT stack (the native stack
    /// is one per process) connected to it, with the gateway's topology scanned.
    /// </summary>
    public sealed class EngtSystem : IDisposable
    {
        public EngtSystem()
        {
            Gateway = new EngtGateway(ApSystem.CreateDefault(), 0);
            Gateway.Start();
            EndPoint = new IPEndPoint(IPAddress.Loopback, Gateway.Port);
            Lib = new LibEngpEngt();
            var connect = Lib.ConnectionService.ConnectAsync(EndPoint).GetAwaiter().GetResult();
            Assert.True(connect.Successful, connect.Message.Value);
            RootPath = Lib.AddressResolver.GetLogicAddressPath(EndPoint);
            var scan = Lib.DeviceManager.ScanDeviceAsync(RootPath).GetAwaiter().GetResult();
            Assert.True(scan.Successful, scan.Message.Value);
        }

        public EngtGateway Gateway { get; }

        public ApSystem Ap => Gateway.System;

        public IPEndPoint EndPoint { get; }

        public LibEngpEngt Lib { get; }

        public LogicAddressPath RootPath { get; }

        /// <summary>
        /// The gateway, or the module with the given AP address behind it.
        /// </summary>
        public Task<IEngpDevice> GetDeviceAsync(ushort? apAddress = null)
        {
            var path = apAddress == null ? RootPath : new LogicAddressPath(new[] { RootPath.Value[0], apAddress.Value });
            return Lib.EngpDeviceProvider.GetEngpDeviceAsync(path);
        }

        public void Dispose()
        {
            Lib.Dispose();
            Gateway.Dispose();
        }
    }

    [CollectionDefinition("ENGT system")]
    public class EngtSystemCollection : ICollectionFixture<EngtSystem>
    {
    }
}
