using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Commissioning.Common.AsyncJobServer;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Engp.Workflows;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation;
using Zallevia.Plugin.CPX_AP.Logic;
using Zallevia.Plugin.CPX_AP.Logic.ApAddressDistribution;
using Zallevia.Plugin.CPX_AP.Logic.DeviceConnection;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.CPX_AP.Logic.AssemblyView;
using Zallevia.Plugin.CPX_AP.Logic.Watchlist;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.Tool.Contract;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace CpxAp.Tests
{
    /// <summary>The offline jobs of the CPX-AP logic (036): the assembly (I/O map) with its export, and the watch list.</summary>
    public class LogicTests
    {
        [Fact]
        public async Task TheAssemblyMapsEachModulesChannelsAndExportsThemAsCsv()
        {
            // The terminal as the assembly page reads it: each AP module's channels from the plug-in instance's data services.
            var terminal = new Component { Name = "Terminal" };
            var instance = new ExportServiceTests.Instance(
                new ExportServiceTests.Module(1, 8201, "CPX-AP-I-8DI-M8-3P", "AB12", 8086598,
                    new ExportServiceTests.Channel(ChannelDirection.In, 8, new GeneratorDataTypeDefinition(1, "UINT8", typeof(byte), 8))),
                new ExportServiceTests.Module(2, 8202, "VAEM-L1-S-8-PT", "CD34", 8088456,
                    new ExportServiceTests.Channel(ChannelDirection.Out, 16, new GeneratorDataTypeDefinition(2, "UINT16", typeof(ushort), 16))));
            var provider = new AssemblyViewDataProvider(
                new ExportServiceTests.Lazy<IServiceProvider>(new ExportServiceTests.Services(new ExportServiceTests.Tool(instance))),
                new ExportServiceTests.Lazy<IComponentDataService>(new ExportServiceTests.ComponentDataService(terminal)),
                (host, id) => null, new Messenger(null, null, null));

            var assemblies = (await provider.GetAssemblyListAsync()).ToList();

            var input = assemblies.Single(a => a.Type == AssemblyType.InputExactSINT).Entries.ToList();
            var output = assemblies.Single(a => a.Type == AssemblyType.OutputExactSINT).Entries.ToList();
            var inputEntry = input.Single(e => e.ApAddress == 1);
            Assert.Equal(8u, inputEntry.BitLength);
            Assert.Equal("USINT", inputEntry.DataType);
            Assert.DoesNotContain(input, e => e.ApAddress == 2);
            Assert.Equal(16u, output.Single(e => e.ApAddress == 2).BitLength);

            var csv = AssemblyExportGenerator.GetCsvData(input).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(input.Count + 1, csv.Length);
            Assert.StartsWith($"\"{inputEntry.Offset}\",\"8\",\"1\",", csv[1 + input.IndexOf(inputEntry)]);
        }

        [Fact]
        public void TheWatchListOffersTheSelectedModulesParametersAndChannels()
        {
            var device = DeviceManagerTests.CreateDevices("IN-4").Single();
            var manager = new CpxApWatchListManager(new SelectedDevice(device));

            var tree = manager.GetSignalGroupTree().ToList();

            var names = tree.SelectMany(Flatten).SelectMany(e => e.SignalGroupList?.Items ?? Array.Empty<ISignal>()).Select(s => s.Name).ToList();
            Assert.Contains("Input debounce time", names);
            Assert.Equal(4, names.Count(n => n == "Input"));
        }

        [Fact]
        public void TheTerminalRefusesAModuleWhoseBackplaneDoesNotFitItsLeftNeighbour()
        {
            var deviceManager = new DeviceManager();
            deviceManager.AddDevice(DeviceManagerTests.CreateDevices("IN-4").Single());
            // backplane connector types of the catalog: 10 fits any, 52 is the VTUX valve terminal's, 1 a plain AP one
            var validator = new TerminalConfigurationValidator(deviceManager, new Catalog(("ANY", 10), ("VTUX", 52), ("PLAIN", 1)));

            var fitting = validator.ValidateTerminalConfigurationChange(new[] { new TerminalModule("ANY"), new TerminalModule("VTUX") });
            var refused = validator.ValidateTerminalConfigurationChange(new[] { new TerminalModule("PLAIN"), new TerminalModule("VTUX") });

            Assert.True(fitting.IsOperationAllowed);
            Assert.False(refused.IsOperationAllowed);
            Assert.Equal(TerminalConfigurationChangeInformation.DevicePlacementIncompatible, refused.TerminalConfigurationChangeInformation);
        }

        [Fact]
        public void OutsideOnlineModeAChangedNetworkModuleIsNotRenumbered()
        {
            var slave = new Component { Name = "Slave" };
            var managers = new Managers(OperatingMode.APMaster, slave);
            var distributor = new ApAddressDistributor { ComponentManager = new ExportServiceTests.Lazy<IComponentManager>(managers) };
            var addresses = new ApAddressManager(new ExportServiceTests.Lazy<IMessenger>(managers.Messenger),
                new ExportServiceTests.Lazy<ApAddressDistributor>(distributor), new ExportServiceTests.Lazy<IComponentManager>(managers))
            {
                OperatingModeManager = new ExportServiceTests.Lazy<IOperatingModeManager>(managers),
                ApMasterComponentManager = new ExportServiceTests.Lazy<IApMasterComponentManager>(managers)
            };
            addresses.Initialize();
            var assigned = 0;
            addresses.ApAddressesAssigned += (sender, e) => assigned++;

            managers.SwitchMode(OperatingMode.APSlave);
            slave.EngineeringComponents.Add(Guid.NewGuid());
            Assert.Equal(0, assigned);

            // back online: numbered on entering, and again when the watched module changes
            managers.SwitchMode(OperatingMode.APMaster);
            slave.EngineeringComponents.Add(Guid.NewGuid());
            Assert.Equal(2, assigned);
        }

        [Fact]
        public async Task LeavingOnlineModeStopsTheSystemDiagnosisPolling()
        {
            var managers = new Managers(OperatingMode.APMaster);
            var jobs = new AsyncJobServerImpl<object>(false, 0);
            var type = typeof(ApAddressManager).Assembly.GetType("Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.SystemStateDataManager");
            var diagnosis = Activator.CreateInstance(type, new ExportServiceTests.Lazy<AsyncJobServerImpl<object>>(jobs));
            type.GetProperty("Messenger").SetValue(diagnosis, managers.Messenger);
            type.GetProperty("GetCancellationToken").SetValue(diagnosis, new Func<CancellationToken>(() => CancellationToken.None));
            foreach (var need in new[] { "OperatingModeManager", "ApMasterComponentManager", "ComponentManager", "DeviceComponentConfigurationManager", "OnlineDeviceManager" })
            {
                var property = type.GetProperty(need);
                property.SetValue(diagnosis, Activator.CreateInstance(typeof(ExportServiceTests.Lazy<>).MakeGenericType(property.PropertyType.GetGenericArguments()), managers));
            }

            // on a worker thread, as the plug-in's managers run (their waits refuse a test's synchronization context)
            await Task.Run(() =>
            {
                type.GetMethod("Initialize").Invoke(diagnosis, null);
                managers.Messenger.Send(MessageTypes.IsApSystemOnlineChanged, this, new DataMessageArgs<bool>(true));
                managers.SwitchMode(OperatingMode.APSlave);
            });

            Assert.True(jobs.AsyncJobQueue.GetCurrentQueueContent().Single().Invalidated);
        }

        [Fact]
        public async Task AfterSubordinateModeTheMainModulesConnectionStringIsNoFault()
        {
            var managers = new Managers(OperatingMode.APSlave);
            var mainModule = new MainModule();
            var messenger = new ExportServiceTests.Lazy<IMessenger>(managers.Messenger);
            var modes = new ExportServiceTests.Lazy<IOperatingModeManager>(managers);
            var services = new ExportServiceTests.Lazy<IServiceProvider>(mainModule);
            var master = new ExportServiceTests.Lazy<IApMasterComponentManager>(managers);
            var components = new ExportServiceTests.Lazy<IComponentManager>(managers);
            var connections = new DeviceConnectionServiceManager(messenger, _ => { }, modes, services, master, components, null, null);
            var connectionStrings = new ConnectionStringManager(messenger, modes, services, master,
                new ExportServiceTests.Lazy<IDeviceComponentConfigurationManager>(managers), components,
                new ExportServiceTests.Lazy<DeviceConnectionServiceManager>(connections));

            // the main module's connection service is resolved with a wait, so on a worker thread
            await Task.Run(() => connectionStrings.Initialize());
            managers.SwitchMode(OperatingMode.APMaster);

            Assert.Null(Record.Exception(() => mainModule.ConnectionString = new ConnectionString("Main", "IP", "192.168.0.2")));
        }

        private static IEnumerable<ISignalGroupTreeEntry> Flatten(ISignalGroupTreeEntry entry) =>
            new[] { entry }.Concat((entry.Children ?? Enumerable.Empty<ISignalGroupTreeEntry>()).SelectMany(Flatten));

        /// <summary>A module on the terminal as the terminal controls (045) hand it to the validator.</summary>
        private sealed class TerminalModule : IModule
        {
            public TerminalModule(string orderCode) => OrderCode = orderCode;

            public string OrderCode { get; }
            public IModule SlotIn => null;
            public object Placeholder => null;
            public bool IsSlotIn => false;

            public void ClearSlotIn()
            {
            }
        }

        /// <summary>The product catalog's part: each order code's backplane in and out connector with its connector type.</summary>
        internal sealed class Catalog : IEngineeringProductDataProvider
        {
            private readonly Dictionary<string, ushort> _connectorTypes;

            public Catalog(params (string OrderCode, ushort ConnectorType)[] modules) =>
                _connectorTypes = modules.ToDictionary(m => m.OrderCode, m => m.ConnectorType);

            public IReadOnlyList<ConnectorData> GetConnectorData(string orderCode) => new[]
            {
                Backplane(ConnectorRole.In, _connectorTypes[orderCode]), Backplane(ConnectorRole.Out, _connectorTypes[orderCode])
            };

            private static ConnectorData Backplane(ConnectorRole role, ushort connectorType)
            {
                return new ConnectorData("XF", role, Guid.Empty)
                {
                    Attributes = ConnectorAttributes.Backplane,
                    ParameterSet = new ParameterSetData(new ParameterData[] { new ParameterData<ushort>("ConnectorType", connectorType) })
                };
            }

            public EngineeringProductData GetEngineeringProductData(string orderCode) => new EngineeringProductData();
            public EngineeringProductData GetEngineeringProductData(uint moduleCode, string fallBackPartNumber = null) => throw new NotSupportedException();
            public IEngineeringProductDataResult GetEngineeringProductDataResult(string orderCode) => throw new NotSupportedException();
            public IReadOnlyList<string> GetSupportedExportFormats(string orderCode) => throw new NotSupportedException();
            public IReadOnlyList<string> GetSupportedExportTypes(string orderCode) => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }

        /// <summary>
        /// The plug-in's managers around the one under test: the operating mode (switched with its message, as the plug-in
        /// switches it), the AP master, the components on the AP network, the device configuration and the online devices.
        /// </summary>
        private sealed class Managers : IOperatingModeManager, IApMasterComponentManager, IComponentManager, IDeviceComponentConfigurationManager,
            IOnlineDeviceManager
        {
            private readonly IComponent[] _network;

            public Managers(OperatingMode mode, params IComponent[] network)
            {
                Mode = mode;
                _network = network;
                ApMasterEngineeringComponent = new Component { Name = "Main" }.EngineeringComponents.Add(Guid.NewGuid());
                ComponentDataService = new ExportServiceTests.ComponentDataService(new Component { Name = "Terminal" });
            }

            public IMessenger Messenger { get; set; } = new Messenger(null, null, null);
            public OperatingMode Mode { get; private set; }
            public IEngineeringComponent ApMasterEngineeringComponent { get; }
            public bool IsCurrentInstanceApMaster => false;
            public IComponentDataService ComponentDataService { get; }

            public void SwitchMode(OperatingMode mode)
            {
                var old = Mode;
                Mode = mode;
                Messenger.Send(MessageTypes.OperatingModeChanged, this, new DataChangedMessageArgs<OperatingMode>(old, mode));
            }

            public IEnumerable<IComponent> GetNetworkComponents(Guid startComponentId, Guid busConnectionTypeId, bool includeStartComponent = false) => _network;

            public IEnumerable<IEngineeringComponent> GetNetworkEngineeringComponents(Guid startComponentId, Guid startEngineeringComponentId,
                Guid busConnectionTypeId, bool includeRootComponent) => Enumerable.Empty<IEngineeringComponent>();

            public IApDevice GetDevice(Guid engineeringComponentId) => null;

            public Task<IResult<IOnlineDevice>> GetOnlineDeviceAsync(IApDevice apDevice, CancellationToken ct = default) =>
                Task.FromResult<IResult<IOnlineDevice>>(new Result<IOnlineDevice> { Successful = true });

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            public event EventHandler<ComponentConnectedToNetworkArgs> ComponentConnectedToNetwork;
            public event EventHandler<ComponentDisconnectedFromNetworkArgs> ComponentDisconnectedFromNetwork;
            public event Action<IEngineeringComponent, IApDevice> DeviceAdded;
            public event Action<IEngineeringComponent, IApDevice> DeviceRemoved;
            public event Action<IEngineeringComponent, IApDevice> DeviceMoved;

            public IReadOnlyDictionary<IEngineeringComponent, IApDevice> DeviceComponentMapping => throw new NotSupportedException();
            public IEngineeringComponent MainEngineeringComponent => throw new NotSupportedException();
            public IReadOnlyList<IOnlineDevice> OnlineDevices => throw new NotSupportedException();
            public bool OnlineDeviceExists(IApDevice apDevice) => throw new NotSupportedException();
            public Task<IResult<IEngpDevice>> GetEngpDeviceAsync(IEngineeringComponent engComp, CancellationToken ct = default) => throw new NotSupportedException();
            public IEngineeringComponent AddEngineeringComponent(string orderCode, int? index = null) => throw new NotSupportedException();
            public Task<IComponent> AddComponentAsync(string partNumber, string orderCode, string name = null, Action<IComponent> initAction = null) => throw new NotSupportedException();
            public bool RemoveEngineeringComponent(Guid engineeringComponentId) => throw new NotSupportedException();
            public bool MoveEngineeringComponent(int oldIndex, int newIndex) => throw new NotSupportedException();
            public void ApplyVirginComponentConfiguration() => throw new NotSupportedException();
            public IApDevice AddDevice(uint moduleCode, int? index) => throw new NotSupportedException();
            public IApDevice AddDevice(string orderCode, IApDeviceDescription apDeviceDescription, int? index) => throw new NotSupportedException();
            public IApDevice AddDevice(IApDeviceDataModel deviceDataModel, int index) => throw new NotSupportedException();
            public IEngineeringComponent GetEngineeringComponent(IApDevice device) => throw new NotSupportedException();

            public void Initialize()
            {
            }

            public void Dispose()
            {
            }
        }

        /// <summary>The main module's tool as a subordinate module reaches it: its device connection service.</summary>
        private sealed class MainModule : IServiceProvider, IDeviceConnectionService3
        {
            private ConnectionString _connectionString;

            public ConnectionString ConnectionString
            {
                get => _connectionString;
                set
                {
                    _connectionString = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ConnectionString)));
                }
            }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public Task<TService> GetServiceAsync<TService>(Guid componentId) => Task.FromResult((TService)(object)this);
            public Task<TService> GetFirstMatchingServiceAsync<TService>() => throw new NotSupportedException();
            public Task<IReadOnlyList<TService>> GetServicesAsync<TService>() => throw new NotSupportedException();
            public Task<ITool> GetToolInstance(Guid componentId, Func<IHost, Guid, Task<ITool>> localToolProvider) => throw new NotSupportedException();

            public ConnectionState2 State2 => ConnectionState2.Undefined;
            public ConnectionQuality ConnectionQuality => default;
            public ConnectionState State => default;
            public string[] ConnectionTypes => new string[0];
            public DeviceNotification[] ActiveNotifications => new DeviceNotification[0];
            public bool CanExecuteAcknowledgeErrors => false;
            public bool CanExecuteConnect => false;
            public string NotCanExecuteConnectMessage => null;
            public bool CanExecuteDisconnect => false;
            public string NotCanExecuteDisconnectMessage => null;
            public Task AcknowledgeErrorsAsync() => throw new NotSupportedException();
            public Task<IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource) => throw new NotSupportedException();
            public Task DisconnectAsync() => throw new NotSupportedException();

            public void Dispose()
            {
            }
        }

        /// <summary>The parameter workspace's part (038): the device the user has selected.</summary>
        private sealed class SelectedDevice : ISelectedDeviceProvider
        {
            private readonly IApDevice _device;

            public SelectedDevice(IApDevice device) => _device = device;

            public event EventHandler<SelectedDeviceChangedEventArgs> SelectedDeviceChanged;

            public IApDevice GetSelectedDevice() => _device;
        }
    }
}
