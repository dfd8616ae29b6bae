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
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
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

        private static IEnumerable<ISignalGroupTreeEntry> Flatten(ISignalGroupTreeEntry entry) =>
            new[] { entry }.Concat((entry.Children ?? Enumerable.Empty<ISignalGroupTreeEntry>()).SelectMany(Flatten));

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
