using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Xunit;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.Catalog;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.FunctionTool.APServices.ApddHandling.IO;
using Zallevia.Plugin.CPX_AP.Bootstrapper;
using Zallevia.Tool.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Graph;

namespace CpxAp.Tests
{
    /// <summary>029: the plug-in's start composes its logic and services for the host (without the tool pipeline).</summary>
    public class BootstrapperTests
    {
        [Fact]
        public async Task TheBootstrapperComposesTheLogicWhichPlacesTheComponentsModuleFromItsApdd()
        {
            // the plug-in's component as newly placed: one AP module (IN-4), not set up yet
            var graph = new SuiteComponentGraphBase();
            var terminal = new SuiteComponentBase { Name = "Terminal" };
            var module = new EngineeringComponent { Product = new EngineeringProduct { OrderCode = "IN-4" } };
            terminal.EngineeringComponents.Add(module);
            terminal.AssignMainEngineeringComponent(module.Id);
            graph.AddVertex(terminal);

            // the host offers the component's data and the AP device repository (the AP services' part)
            var host = new Host(new ToolServiceLocator(new ToolManager()));
            host.RegisterHostService(new GraphComponentDataService(graph, terminal));
            var apdd = Encoding.UTF8.GetBytes(ApServicesTests.InputModuleWithApPorts);
            var catalog = await GenerationHelper.GenerateCatalogAsync(new[] { new Apdd(apdd, "input-module.json") });
            var repository = new ApRepository(catalog.CatalogData.CatalogItems, "0001_00000064", apdd);
            host.RegisterHostService(new ApRepositoryService(repository));

            var states = new List<ToolState>();
            var tool = new Bootstrapper(Dispatcher.CurrentDispatcher);
            tool.StateChanged += (s, e) => states.Add(e.State);

            // the logic is composed and initialised; the screens' view provider comes next and needs WPF, which Mono lacks
            var error = await Assert.ThrowsAsync<TypeLoadException>(() => tool.InitializeAsync(host));
            Assert.Contains("PluginWpfViewProviderService", error.Message);

            // the module was set up from its APDD, found through the AP repository by the catalog item of its order code
            Assert.Contains("0001_00000064", repository.FilesAskedFor);
            Assert.True(terminal.ParameterSet.GetValue<bool>("IsInitializedComponent"));
            var moduleData = module.ExportData();
            Assert.Equal(100u, Convert.ToUInt32(moduleData.ParameterSet.GetValue<object>("ApModuleCode")));
            Assert.Equal(0, Convert.ToInt32(moduleData.ParameterSet.GetValue<object>("DeviceIndex")));
            Assert.False(tool.IsDebugModeEnabled);

            await tool.StartAsync();
            await tool.StopAsync();
            Assert.Equal(new[] { ToolState.Started, ToolState.Stopped }, states.ToArray());
        }

        /// <summary>The project's component data: the suite's component graph and the plug-in's component in it.</summary>
        private sealed class GraphComponentDataService : IComponentDataService
        {
            public GraphComponentDataService(IComponentGraph graph, IComponent component)
            {
                ComponentGraph = graph;
                Component = component;
            }

            public IComponent Component { get; }

            public IComponentGraph ComponentGraph { get; }
        }

        private sealed class ApRepositoryService : IDeviceRepositoryService
        {
            private readonly IDeviceRepository _repository;

            public ApRepositoryService(IDeviceRepository repository) => _repository = repository;

            public IEnumerable<IDeviceRepository> DeviceRepositories => new[] { _repository };

            public IDeviceRepository GetRepository(string identifier) => identifier == _repository.Identifier ? _repository : null;
        }

        /// <summary>The "AP" repository with one APDD and its catalog items; what the plug-in does not use throws.</summary>
        private sealed class ApRepository : IDeviceRepository2, ICatalogItemProvider
        {
            private readonly string _deviceId;
            private readonly byte[] _apdd;
            private readonly CatalogItemData2[] _catalogItems;

            /// <summary>The catalog the AP services generated from the APDD; the repository identifies its items by module code.</summary>
            public ApRepository(List<CatalogItemData2> catalogItems, string deviceId, byte[] apdd)
            {
                _deviceId = deviceId;
                _apdd = apdd;
                _catalogItems = catalogItems.ToArray();
                foreach (var item in _catalogItems)
                {
                    var moduleCode = item.MainEngineeringComponent.Product.OrderCode == "IN-4" ? 100 : 101;
                    item.DeviceIdentification = new DeviceIdentification("APDevice", $"0001_{moduleCode:X8}", "3");
                }
            }

            public List<string> FilesAskedFor { get; } = new List<string>();

            public string Name => "AP";
            public string Identifier => "AP";
            public ICatalogItemProvider CatalogItemProvider => this;

            public IEnumerable<IFileInfo> GetFiles(DeviceIdentification deviceId)
            {
                FilesAskedFor.Add(deviceId.Id);
                return deviceId.Id == _deviceId || deviceId.Id == "" ? new[] { new MemoryFileInfo("input-module.apdd", _apdd) } : new IFileInfo[0];
            }

            public CatalogItemData2[] GetCatalogItems(bool allVersions = false) => _catalogItems;
            public CatalogItemData2 GetCatalogItem(Guid id) => _catalogItems.FirstOrDefault(item => item.Id == id);
            public Task WaitReadyAsync() => Task.CompletedTask;

            public StringDataTable Strings { get; set; }
            public IEventSource<ICatalogItemProvider, bool> Refreshed => throw new NotSupportedException();
            public IEventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>> CatalogItemsChanged => throw new NotSupportedException();
            public StringData GetString(Guid id, string language = null) => throw new NotSupportedException();
            public string RepositoryUsageInformation => throw new NotSupportedException();
            public string EmptyRepositoryInformation => throw new NotSupportedException();
            public LocalizedString FileFilter => throw new NotSupportedException();
            public IDeviceDescriptionNodeList DeviceDescriptionNodes => throw new NotSupportedException();
            public IDeviceRepositoryEventHost EventHost => throw new NotSupportedException();
            public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress, bool suppressUserInteraction) => throw new NotSupportedException();
            public Task SearchAsync(DeviceIdentification deviceIdentification, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken ct) => throw new NotSupportedException();
            public Task InstallDeviceFromFileAsync(IFileInfo fileInfo, DeviceIdentification selectedDevice, CancellationToken ct, IAsyncProgress<DeviceProgress> progress) => throw new NotSupportedException();
            public Task SearchAsync(string searchText, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken cancellationToken) => throw new NotSupportedException();
            public Task SearchForDevicesAsync(string searchText, CancellationToken ct) => throw new NotSupportedException();
            public Task SearchForUpdatesAsync(CancellationToken ct) => throw new NotSupportedException();
            public Task SearchForUpdatesAsync(CancellationToken ct, bool enableNotifications) => throw new NotSupportedException();
            public Task InstallDeviceFromFileAsync(IFileInfo fileInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress) => throw new NotSupportedException();
            public Task InstallDeviceFromDirectoryAsync(IDirectoryInfo directoryInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress) => throw new NotSupportedException();
            public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress) => throw new NotSupportedException();
            public IDeviceDescriptionNode GetNode(Guid id) => throw new NotSupportedException();
            public IDeviceDescriptionNode GetNode(DeviceIdentification deviceId) => throw new NotSupportedException();
            public IDeviceDescriptionNode GetNode(IEnumerable<KeyValuePair<string, string>> searchCriteria) => throw new NotSupportedException();
            public IDeviceDescription GetDeviceDescription(Guid id) => throw new NotSupportedException();
            public IDeviceDescription GetDeviceDescription(DeviceIdentification deviceId) => throw new NotSupportedException();
            public byte[] GetSmallImage() => throw new NotSupportedException();
            public byte[] GetLargeImage() => throw new NotSupportedException();
        }
    }
}
