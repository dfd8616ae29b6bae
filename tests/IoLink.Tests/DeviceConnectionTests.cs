using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using SmiMasterStandIn;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.FunctionTool.DeviceServices;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;
using Zallevia.Plugin.IOLink.Interfaces.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Logic;
using Zallevia.Plugin.IOLink.Logic.Communication.Smi;
using Zallevia.Plugin.IOLink.Logic.DeviceConnection;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.Smi.Contract;
using Zallevia.Smi.ContractAdapter;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;

namespace IoLink.Tests
{
    /// <summary>
    /// 041: the IO-Link device goes online through its IO-Link master (the SMI TCP service the suite's device services hand
    /// in, against the SMI master stand-in on loopback) and offline again; the connection dashboard shows the master, and
    /// the online logic leaves block write mode through the parameter comparison.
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
        public async Task ACancelDuringTheConnectingNoticeLeavesTheDeviceDisconnected()
        {
            var messenger = new Messenger(new object(), null, null);
            var manager = CreateManager(await HostSmiServiceAsync(), messenger);
            var cancel = new CancellationTokenSource();
            // the caller cancels while the Connecting notice is sent
            messenger.Register<DataMessageArgs<ConnectionStateChangingEventArgs>>(MessageTypes.IOLinkConnection.ConnectionStateChanging,
                (sender, args) => { if (args.Data.NextState == ConnectionState2.Connecting) cancel.Cancel(); });

            await Record.ExceptionAsync(() => manager.ConnectAsync(ConflictResolution.Interactive, cancel));

            Assert.Equal(ConnectionState2.Disconnected, manager.State2);
        }

        [Fact]
        public async Task TheDashboardDropsTheMastersAddressWhenTheMasterIsRemoved()
        {
            var messenger = new Messenger(new object(), null, null);
            var master = CreateManager(await HostSmiServiceAsync(), new Messenger(new object(), null, null));
            var masterComponent = new Component().EngineeringComponents.Add(Guid.NewGuid());
            messenger.RegisterRequest(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentRequest, (sender, args) => args.AnswerMethod(masterComponent));
            var dashboard = new ConnectionDashboardDataManager(id => Task.FromResult<IDeviceConnectionService>(master),
                () => new ConnectionString("eth0", "IPv4", string.Empty)) { Messenger = messenger };
            // the master's service is looked up blocking (ResultEx), which wants no synchronization context
            await Task.Run(() => dashboard.Initialize());
            Assert.Equal(MasterAddress.ToString(), dashboard.ConnectionString.Value);

            await Task.Run(() => messenger.Send(MessageTypes.IOLinkMaster.IOLinkMasterEngineeringComponentChanged, this,
                new DataChangedMessageArgs<IEngineeringComponent>(masterComponent, null)));

            Assert.Equal(string.Empty, dashboard.ConnectionString.Value);
        }

        [Fact]
        public async Task AbortingTheComparisonWhenLeavingBlockWriteModeKeepsTheProjectValues()
        {
            // a master of its own: the suite's SMI service keeps the connection an earlier test opened to MasterAddress
            var address = IPAddress.Parse("127.0.41.2");
            using (var master = new SmiMaster(address, 2001))
            {
                master.Start();
                // the device's readable variables: the switch point 50, the others (identification, status, unit, output) zero
                master.SetVariable(1, 60, 0, new byte[] { 0, 50 });
                foreach (var (index, length) in new[] { (16, 1), (18, 1), (21, 1), (36, 1), (61, 1), (62, 3) })
                    master.SetVariable(1, (ushort)index, 0, new byte[length]);
                var messenger = new Messenger(new object(), null, null);
                var dataModel = DiagnosisTests.LoadDataModel(messenger);
                dataModel.VariantDefinition = dataModel.GetVariantDefinitions().First();
                dataModel.SetDataState(DataState.Online);
                var connection = await new SmiTcpServiceAdapter(await HostSmiServiceAsync()).ConnectAsync(address);
                CreateOnlineLogic(dataModel, connection, CreateManager(await HostSmiServiceAsync(), new Messenger(new object(), null, null)), messenger);
                messenger.RegisterRequest(MessageTypes.OnlineFeatures.ShowParameterComparisonDialog, (sender, args) => args.AnswerMethod(ConflictResolution.Abort));
                var turnedBackOn = new TaskCompletionSource<bool>();
                messenger.Send(MessageTypes.OnlineFeatures.ChangeBlockWriteModeEnabled, this, new DataMessageArgs<bool>(true));
                var switchPoint = dataModel.GetParameter(new IoddParameterAddress(60));
                // edited in block write mode; the device keeps 50
                switchPoint.ProjectItem.SetAs(70L);
                messenger.Register<DataMessageArgs<bool>>(MessageTypes.OnlineFeatures.BlockWriteModeIsEnabledChanged, (sender, args) => { if (args.Data) turnedBackOn.TrySetResult(true); });

                messenger.Send(MessageTypes.OnlineFeatures.ChangeBlockWriteModeEnabled, this, new DataMessageArgs<bool>(false));

                Assert.Same(turnedBackOn.Task, await Task.WhenAny(turnedBackOn.Task, Task.Delay(TimeSpan.FromSeconds(10))));
                Assert.Equal(70L, switchPoint.ProjectItem.GetAs<long>());
                var token = new CancellationToken(true);
                messenger.SendRequest(MessageTypes.IOLinkCommunication.CancellationTokenRequest, this, new RequestMessageArgs<CancellationToken>(t => token = t));
                Assert.False(token.IsCancellationRequested);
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

        /// <summary>The plug-in's online logic (internal) as Logic.Initialize creates it, reading through the given connection.</summary>
        private static void CreateOnlineLogic(IoddDataModel dataModel, SmiTcpConnectionAdapter connection, IOLinkDeviceConnectionManager manager, IMessenger messenger)
        {
            var logic = typeof(Logic).Assembly;
            var reader = Activator.CreateInstance(logic.GetType("Zallevia.Plugin.IOLink.Logic.Communication.Smi.SmiDataReader"),
                (Func<SmiTcpConnectionAdapter>)(() => connection), null);
            var parameterReader = Activator.CreateInstance(logic.GetType("Zallevia.Plugin.IOLink.Logic.Communication.SmiAdapter.ParameterReader"),
                (Func<bool>)(() => false), Returning(reader.GetType(), reader), (Func<DeviceAddress>)(() => new DeviceAddress { Port = 1 }), null);
            var needs = new object[] { dataModel, reader, parameterReader, manager, new DeviceAddress { Port = 1 } };
            var constructor = logic.GetType("Zallevia.Plugin.IOLink.Logic.OnlineLogic").GetConstructors().Single();
            var online = constructor.Invoke(constructor.GetParameters().Select(p => p.ParameterType.GetGenericArguments()[0])
                .Select(type => (object)Returning(type, needs.FirstOrDefault(type.IsInstanceOfType))).ToArray());
            ((INeedComponentDataManager)online).ComponentDataManager = () => new ProjectDevice();
            ((INeedMessenger)online).Messenger = messenger;
        }

        private static Delegate Returning(Type type, object value) =>
            Expression.Lambda(typeof(Func<>).MakeGenericType(type), Expression.Constant(value, type)).Compile();

        /// <summary>The IO-Link device of the project the plug-in is opened for.</summary>
        private sealed class ProjectDevice : IComponentDataManager
        {
            public event EventHandler<ComponentConnectedToNetworkArgs> ComponentConnectedToNetwork { add { } remove { } }

            public event EventHandler<ComponentDisconnectedFromNetworkArgs> ComponentDisconnectedFromNetwork { add { } remove { } }

            public IComponent Component { get; } = new Component();

            public bool HasStoredData { get; set; }

            public string MainDevIdent { get; set; }

            public IEnumerable<IConnection> GetInConnections(EndpointRef connectorRef) => Enumerable.Empty<IConnection>();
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
