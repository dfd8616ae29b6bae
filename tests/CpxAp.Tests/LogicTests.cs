using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Commissioning.Common.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation;
using Zallevia.Plugin.CPX_AP.Logic;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.CPX_AP.Logic.AssemblyView;
using Zallevia.Plugin.CPX_AP.Logic.Watchlist;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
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
