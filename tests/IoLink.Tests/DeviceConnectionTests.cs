using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using SmiMasterStandIn;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.FunctionTool.DeviceServices;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Logic.Communication.Smi;
using Zallevia.Plugin.IOLink.Logic.DeviceConnection;
using Zallevia.Smi.Contract;
using Zallevia.Smi.ContractAdapter;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;

namespace IoLink.Tests
{
    /// <summary>
    /// 041: the IO-Link device goes online through its IO-Link master (the SMI TCP service the suite's device services hand
    /// in, against the SMI master stand-in on loopback) and offline again.
    /// </summary>
    public class DeviceConnectionTests
    {
        /// <summary>The SMI port is fixed (2001): Hosting.Tests' master, in a process beside this one, keeps to 127.0.0.1.</summary>
        private static readonly IPAddress MasterAddress = IPAddress.Parse("127.0.41.1");

        /// <summary>The device services tool, initialised once in the process (it adds its settings).</summary>
        private static readonly Lazy<Task<ISmiTcpService>> SmiService = new Lazy<Task<ISmiTcpService>>(async () =>
        {
            var tool = new DeviceServicesFunctionTool();
            await tool.InitializeAsync(new NoServicesHost());
            return await tool.GetServiceAsync<ISmiTcpService>();
        });

        internal static Task<ISmiTcpService> HostSmiServiceAsync() => SmiService.Value;

        internal static IOLinkDeviceConnectionManager CreateManager(ISmiTcpService smi, IMessenger messenger)
        {
            var service = new IOLinkDeviceConnectionService(() => new SmiTcpServiceAdapter(smi)) { Messenger = messenger };
            var manager = new IOLinkDeviceConnectionManager(() => service, () => CancellationToken.None) { Messenger = messenger };
            // the IO-Link master component the plug-in's master manager answers with
            messenger.RegisterRequest(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentRequest,
                (sender, args) => args.AnswerMethod(new EngineeringComponent()));
            manager.Initialize();
            manager.ConnectionString = new ConnectionString("eth0", "IPv4", MasterAddress.ToString());
            return manager;
        }

        [Fact]
        public async Task ConnectsThroughTheMasterAndDisconnects()
        {
            using (var master = new SmiMaster(MasterAddress, 2001))
            {
                master.Start();
                var messenger = new Messenger(new object(), null, null);
                var states = new List<ConnectionState2>();
                messenger.Register<DataChangedMessageArgs<ConnectionState2>>(MessageTypes.IOLinkConnection.ConnectionStateChanged,
                    (sender, args) => { lock (states) states.Add(args.Data); });
                var manager = CreateManager(await HostSmiServiceAsync(), messenger);

                var device = await manager.ConnectAsync(ConflictResolution.Interactive);

                Assert.NotNull(device);
                Assert.Equal(ConnectionState2.Connected, manager.State2);
                Assert.True(manager.CanExecuteDisconnect);

                await manager.DisconnectAsync();
                Assert.Equal(ConnectionState2.Disconnected, manager.State2);
                lock (states)
                    Assert.Equal(new[] { ConnectionState2.Connecting, ConnectionState2.Connected }, states.Take(2).ToArray());
            }
        }

        [Fact]
        public async Task ReadingVariablesKeepsTheValuesReadWhenTheMasterRefusesOneIndex()
        {
            using (var master = new SmiMaster(MasterAddress, 2001))
            {
                master.Start();
                master.SetVariable(1, 60, 0, new byte[] { 50 });
                var connection = await new SmiTcpServiceAdapter(await HostSmiServiceAsync()).ConnectAsync(MasterAddress);
                var reads = new[] { 60, 61 }.Select(index => new SmiDataReadResult(new SmiFrame
                {
                    DeviceAddress = new DeviceAddress { Port = 1 }, Payload = new SmiReadReqPayload { Address = new VarAddress(index, 0) }
                })).ToList();

                await new VariableReader(connection).ReadAsync(reads);

                Assert.True(reads[0].Successful);
                Assert.False(reads[1].Successful);
                Assert.StartsWith("device specific error", reads[1].Message.ToString());
            }
        }

        /// <summary>The SMI reads of the plug-in's variable reader (several variables in one exchange).</summary>
        private sealed class VariableReader : SmiCommunication
        {
            public VariableReader(SmiTcpConnectionAdapter connection) : base(() => connection, null)
            {
            }

            public Task ReadAsync(IReadOnlyList<SmiCommunicationResult> reads) => SendReceiveMultiAsync(reads);
        }

        /// <summary>A suite host that offers the tool no services.</summary>
        private sealed class NoServicesHost : Zallevia.Tool.Contract.IHost
        {
            public Guid InstanceGuid { get; } = Guid.NewGuid();

            public Task<Zallevia.Tool.Contract.ILogger> CreateLoggerAsync() => Task.FromResult<Zallevia.Tool.Contract.ILogger>(null);

            public Task<IEnumerable<Zallevia.Tool.Contract.IServiceToken<TService>>> GetServicesAsync<TService>() =>
                Task.FromResult(Enumerable.Empty<Zallevia.Tool.Contract.IServiceToken<TService>>());

            public Task<IEnumerable<Zallevia.Tool.Contract.IServiceToken<TService>>> GetServicesAsync<TService>(Guid sourceInstanceGuid) =>
                GetServicesAsync<TService>();

            public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync() => Task.FromResult(Enumerable.Empty<Guid>());

            public Task<IEnumerable<Guid>> GetListOfToolInstancesAsync(Guid toolGuid) => GetListOfToolInstancesAsync();
        }
    }
}
