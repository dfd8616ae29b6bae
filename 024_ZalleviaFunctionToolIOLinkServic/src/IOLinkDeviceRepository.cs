using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using Zallevia.ComponentData.Json;
using Zallevia.FunctionTool.IOLinkServices.Codesys;
using Zallevia.FunctionTool.IOLinkServices.Helpers;
using Zallevia.FunctionTool.IOLinkServices.IO;
using Zallevia.FunctionTool.IOLinkServices.Workflows;
using Zallevia.ProductDefinition.IoddHandling;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.FunctionTool.IOLinkServices
{
    // DeviceRepositoryService creates it from the host services; the nodes, descriptions and install workflow use its tree,
    // folder, mutex, strings and CODESYS installer; the CODESYS synchroniser (started with the tool) saves it. It keeps the
    // installed IODDs under <root>/<id>/<version>/ and the tree in repository.json beside them.

    /// <summary>
    /// The IO-Link device repository: vendor / family / device nodes holding the installed IODD versions.
    /// </summary>
    public class IOLinkDeviceRepository : IIOLinkDeviceRepository, ICatalogItemProvider, IDisposable
    {
        public const string RepositoryIdentifier = "IO-Link";
        private const string RepositoryFileName = "repository.json";

        private readonly EventSource<ICatalogItemProvider, bool> _refreshed = new EventSource<ICatalogItemProvider, bool>();
        private readonly EventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>> _catalogItemsChanged =
            new EventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>>();
        private readonly DeviceRepositoryEventHost _eventHost = new DeviceRepositoryEventHost();
        private readonly CodesysConnectionProvider _codesysConnectionProvider;
        private readonly CodesysDeviceRepositorySynchronizer _codesysSynchronizer;

        public IOLinkDeviceRepository(IHostServices hostServices)
        {
            RootDirectory = hostServices.RepoRootService.GetRootDirectory(RepositoryIdentifier);
            _codesysConnectionProvider = new CodesysConnectionProvider(hostServices);
            CodesysDeviceInstaller = new CodesysIoddInstaller(this, _codesysConnectionProvider);
            _codesysSynchronizer = new CodesysDeviceRepositorySynchronizer(this, _codesysConnectionProvider);
            SyncRepositoryFile();
        }

        public static LocalizedIdentifier[] CatalogDeviceTypes => MappingHelper.CatalogDeviceTypes;

        public IDirectoryInfo RootDirectory { get; }

        public IOLinkNodeList Nodes { get; } = new IOLinkNodeList();

        public MutexSlim FileSystemMutex { get; } = new MutexSlim();

        internal CodesysIoddInstaller CodesysDeviceInstaller { get; }

        public StringDataTable Strings { get; set; } = new StringDataTable();

        public bool Dirty { get; set; }

        public string Name => "IO-Link";

        public string Identifier => RepositoryIdentifier;

        public LocalizedString FileFilter => (LocalizedString)"IODD (*.xml;*.zip)|*.xml;*.zip";

        public string RepositoryUsageInformation => "IO-Link device descriptions (IODD files or zips) installed on this computer.";

        public string EmptyRepositoryInformation => "No IO-Link device description is installed.";

        public IDeviceDescriptionNodeList DeviceDescriptionNodes => Nodes;

        public IDeviceRepositoryEventHost EventHost => _eventHost;

        public ICatalogItemProvider CatalogItemProvider => this;

        public IEventSource<ICatalogItemProvider, bool> Refreshed => _refreshed;

        public IEventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>> CatalogItemsChanged => _catalogItemsChanged;

        private IEnumerable<IOLinkNode> AllNodes => ((IEnumerable<DeviceDescriptionNode>)Nodes).Flatten(n => n.Children).Cast<IOLinkNode>();

        private IEnumerable<IOLinkDeviceDescription> AllDescriptions => AllNodes.SelectMany(n => n.DeviceDescriptions.Cast<IOLinkDeviceDescription>());

        /// <summary>
        /// Reads the tree another process may have saved and merges it into this one.
        /// </summary>
        public void SyncRepositoryFile()
        {
            var file = RootDirectory.GetFile(RepositoryFileName);
            if (file == null || !file.Exists)
            {
                return;
            }

            var data = file.LoadJson<List<DeviceDescriptionNodeData>>(ComponentDataJsonSettings.Default);
            var loaded = new IOLinkNodeList();
            loaded.AddRange(data?.ToArray() ?? Array.Empty<DeviceDescriptionNodeData>());
            // Unsaved installs of this process are not in the file yet, so nothing is removed while the tree is dirty.
            var refreshCatalog = false;
            Nodes.Synchronize(loaded, ref refreshCatalog, removeMissing: !Dirty);
            foreach (IOLinkNode node in Nodes)
            {
                node.Repository = this;
                node.EventHost = _eventHost;
            }
        }

        public async Task<int> SaveAsync()
        {
            await RootDirectory.SaveJsonAsync(Nodes.ExportData(), RepositoryFileName, ComponentDataJsonSettings.Default);
            Dirty = false;
            return AllDescriptions.Count(d => d.IsLocal);
        }

        /// <summary>
        /// Installs the IODDs of the repository that CODESYS does not know yet into CODESYS (false: no CODESYS found).
        /// </summary>
        public Task<bool> SynchronizeCodesysAsync() => _codesysSynchronizer.StartSynchronizationAsync();

        public void RaiseRefreshed()
        {
            _refreshed.Invoke(this, true);
        }

        /// <summary>
        /// Puts an installed description under its vendor, family and device node (created when missing).
        /// </summary>
        public void AddDevice(IOLinkDeviceDescription dd, ref bool added)
        {
            var vendorNode = GetOrAddNode(Nodes, dd.Vendor);
            var familyNode = GetOrAddNode(vendorNode.Children, dd.Family);
            var deviceNode = GetOrAddNode(familyNode.Children, dd.Name);
            var existing = deviceNode.DeviceDescriptions.Cast<IOLinkDeviceDescription>()
                .FirstOrDefault(d => d.DeviceIdentification == dd.DeviceIdentification);
            dd.IsLocal = true;
            dd.GetRepository = () => this;
            added = deviceNode.DeviceDescriptions.Add(dd);
            // removed after the add: a node left without descriptions takes itself out of the tree
            if (existing != null && existing != dd)
            {
                deviceNode.DeviceDescriptions.Remove(existing);
            }
            Dirty = true;
            if (dd.CatalogItems != null)
            {
                _catalogItemsChanged.Invoke(this, new ItemListEventArgs<CatalogItemData2>(ItemListChangeAction.Add, null, dd.CatalogItems));
            }
        }

        private IOLinkNode GetOrAddNode(IOLinkNodeList list, LocalizedIdentifier name)
        {
            var node = list.OfType<IOLinkNode>().FirstOrDefault(n => n.Name.Id == name.Id);
            if (node == null)
            {
                node = new IOLinkNode { Name = name, TimeStamp = DateTime.Now };
                if (list == Nodes)
                {
                    node.Repository = this;
                    node.EventHost = _eventHost;
                }

                list.Add(node);
            }

            return node;
        }

        public Task InstallDeviceFromFileAsync(IFileInfo fileInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            return InstallDeviceFromFileAsync(fileInfo, default(DeviceIdentification), ct, progress);
        }

        public async Task InstallDeviceFromFileAsync(IFileInfo fileInfo, DeviceIdentification selectedDevice, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            if (string.Equals(Path.GetExtension(fileInfo.Name), ".zip", StringComparison.OrdinalIgnoreCase))
            {
                using (var zip = MemoryDirectoryInfo.FromZipFile(fileInfo))
                {
                    await InstallDeviceFromDirectoryAsync(zip, ct, progress);
                }

                return;
            }

            await new IODDInstallWorkflow(this, fileInfo, selectedDevice, progress).ExecuteAsync(ct);
        }

        /// <summary>
        /// Installs every IODD in the directory and its sub directories (a batch: no question per file).
        /// </summary>
        public async Task InstallDeviceFromDirectoryAsync(IDirectoryInfo directoryInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            foreach (var file in directoryInfo.GetFiles().Where(f => string.Equals(Path.GetExtension(f.Name), ".xml", StringComparison.OrdinalIgnoreCase)).ToArray())
            {
                ct.ThrowIfCancellationRequested();
                bool isIodd;
                using (var stream = file.OpenRead())
                {
                    isIodd = IODDManager.IsIODD(stream);
                }

                if (isIodd)
                {
                    await new IODDInstallWorkflow(this, file, progress, batchInstall: true, suppressUserInteraction: true).ExecuteAsync(ct);
                }
            }

            foreach (var subDirectory in directoryInfo.GetDirectories().ToArray())
            {
                await InstallDeviceFromDirectoryAsync(subDirectory, ct, progress);
            }
        }

        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress)
        {
            return InstallDeviceIfNotExistsAsync(deviceIdentification, cancellationToken, progress, false);
        }

        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress, bool suppressUserInteraction)
        {
            var dd = GetDeviceDescription(deviceIdentification) as IOLinkDeviceDescription;
            return dd == null || dd.IsLocal ? Task.CompletedTask : InstallDeviceDescriptionAsync(dd, cancellationToken, progress);
        }

        public async Task InstallDeviceDescriptionsAsync(IEnumerable<DeviceDescription> deviceDescriptions, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            foreach (var dd in deviceDescriptions.OfType<IOLinkDeviceDescription>())
            {
                await InstallDeviceDescriptionAsync(dd, ct, progress);
            }
        }

        public async Task UninstallDeviceDescriptionsAsync(IEnumerable<DeviceDescription> deviceDescriptions, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            foreach (var dd in deviceDescriptions.OfType<IOLinkDeviceDescription>())
            {
                await UninstallDeviceDescriptionAsync(dd, ct, progress);
            }
        }

        /// <summary>
        /// Installs a known, not yet local description from its IODD file in the repository folder.
        /// </summary>
        public Task InstallDeviceDescriptionAsync(IOLinkDeviceDescription dd, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            var file = dd.Path == null ? null : RootDirectory.GetFile(dd.Path);
            if (file == null || !file.Exists)
            {
                return Task.CompletedTask;
            }

            return new IODDInstallWorkflow(this, file, dd.DeviceIdentification, progress, skipCopy: true).ExecuteAsync(ct);
        }

        /// <summary>
        /// Deletes the description's version folder and takes it out of the tree.
        /// </summary>
        public async Task UninstallDeviceDescriptionAsync(IOLinkDeviceDescription dd, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            await FileSystemMutex.WaitAsync(ct);
            try
            {
                var directory = RootDirectory.GetDirectory(Path.GetDirectoryName(dd.Path));
                directory.Delete(true);
            }
            catch (DirectoryNotFoundException)
            {
                // already gone
            }
            finally
            {
                FileSystemMutex.Release();
            }

            var node = AllNodes.FirstOrDefault(n => n.DeviceDescriptions.Contains(dd));
            node?.DeviceDescriptions.Remove(dd);
            Dirty = true;
            if (dd.CatalogItems != null)
            {
                _catalogItemsChanged.Invoke(this, new ItemListEventArgs<CatalogItemData2>(ItemListChangeAction.Remove, dd.CatalogItems, null));
            }
        }

        public Task SearchAsync(string searchText, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken cancellationToken)
        {
            return ReportAsync(AllNodes.Where(n => n.ContainsText(searchText, false)).SelectMany(n => n.DeviceDescriptions), resultHandler);
        }

        public Task SearchAsync(DeviceIdentification deviceIdentification, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken ct)
        {
            return ReportAsync(AllDescriptions.Where(d => d.DeviceIdentification.Equals(deviceIdentification, true)), resultHandler);
        }

        private static async Task ReportAsync(IEnumerable<DeviceDescription> descriptions, IAsyncProgress<IDeviceDescription> resultHandler)
        {
            foreach (var dd in descriptions.ToArray())
            {
                await resultHandler.ReportAsync(dd);
            }
        }

        // The installed IODDs are the only source here: searching the repository folder again picks up what other processes installed.
        public Task SearchForDevicesAsync(string searchText, CancellationToken ct)
        {
            SyncRepositoryFile();
            return Task.CompletedTask;
        }

        public Task SearchForUpdatesAsync(CancellationToken ct) => SearchForUpdatesAsync(ct, false);

        public Task SearchForUpdatesAsync(CancellationToken ct, bool enableNotifications)
        {
            SyncRepositoryFile();
            RaiseRefreshed();
            return Task.CompletedTask;
        }

        public IEnumerable<IFileInfo> GetFiles(DeviceIdentification deviceId)
        {
            var dd = GetDeviceDescription(deviceId) as IOLinkDeviceDescription;
            if (dd?.Path == null)
            {
                return Enumerable.Empty<IFileInfo>();
            }

            try
            {
                return RootDirectory.GetDirectory(Path.GetDirectoryName(dd.Path)).GetFiles().ToArray();
            }
            catch (DirectoryNotFoundException)
            {
                return Enumerable.Empty<IFileInfo>();
            }
        }

        public IDeviceDescriptionNode GetNode(Guid id) => AllNodes.FirstOrDefault(n => n.Id == id);

        public IDeviceDescriptionNode GetNode(DeviceIdentification deviceId) =>
            AllNodes.FirstOrDefault(n => n.DeviceDescriptions.Any(d => d.DeviceIdentification.Equals(deviceId, true)));

        public IDeviceDescriptionNode GetNode(IEnumerable<KeyValuePair<string, string>> searchCriteria)
        {
            var criteria = searchCriteria.ToArray();
            return AllNodes.FirstOrDefault(n => n.DeviceDescriptions.Any(d => d.CatalogItems.Safe().Any(c =>
                criteria.All(kv => c.MainEngineeringComponent?.Product?.ParameterSet?.OfType<ParameterData<string>>()
                    .Any(p => p.Name == kv.Key && p.Value == kv.Value) == true))));
        }

        public IDeviceDescription GetDeviceDescription(Guid id) => AllDescriptions.FirstOrDefault(d => d.Id == id);

        public IDeviceDescription GetDeviceDescription(DeviceIdentification deviceId) =>
            AllDescriptions.FirstOrDefault(d => d.DeviceIdentification == deviceId)
            ?? AllDescriptions.Where(d => d.DeviceIdentification.Equals(deviceId, true)).OrderByDescending(d => d.ReleaseDate).FirstOrDefault();

        // The repository has no device images: blank placeholders.
        public byte[] GetSmallImage() => Array.Empty<byte>();

        public byte[] GetLargeImage() => Array.Empty<byte>();

        public int GetUpdateCount(Guid rootNodeId, bool notificationNodesOnly = true, bool devices = true, bool deviceDescriptions = false)
        {
            var root = GetNode(rootNodeId) as IOLinkNode;
            var nodes = root == null ? AllNodes : ((IEnumerable<DeviceDescriptionNode>)root.Children).Flatten(n => n.Children).Cast<IOLinkNode>().Concat(new[] { root });
            nodes = nodes.Where(n => !notificationNodesOnly || n.IsNotificationEnabled == true);
            var count = 0;
            foreach (var node in nodes)
            {
                var open = node.DeviceDescriptions.Count(d => !d.IsLocal);
                count += deviceDescriptions ? open : devices && open > 0 ? 1 : 0;
            }

            return count;
        }

        public CatalogItemData2[] GetCatalogItems(bool allVersions = false)
        {
            var local = AllDescriptions.Where(d => d.IsLocal && d.CatalogItems != null);
            if (!allVersions)
            {
                local = local.GroupBy(d => d.DeviceIdentification.Id).Select(g => g.OrderByDescending(d => d.ReleaseDate).First());
            }

            return local.SelectMany(d => d.CatalogItems).ToArray();
        }

        public Task WaitReadyAsync() => Task.CompletedTask;

        public CatalogItemData2 GetCatalogItem(Guid id) => GetCatalogItems(true).FirstOrDefault(c => c.Id == id);

        public StringData GetString(Guid id, string language = null) => Strings.Get(id, language);

        public void Dispose()
        {
            _codesysSynchronizer.DisposeAsync().Wait();
            _codesysConnectionProvider.DisposeAsync().Wait();
            FileSystemMutex.Dispose();
        }
    }
}
