using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using Zallevia.FunctionTool.APServices.ApddHandling.Catalog;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.FunctionTool.APServices.Properties;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.APServices.Repository
{
    /// <summary>
    /// The AP device description repository: vendor and product family nodes holding the APDDs that come with the tool
    /// and those installed in its folder, each with the catalog items generated from it.
    /// </summary>
    public class ApDeviceRepository : IDeviceRepository2, ICatalogItemProvider
    {
        public const string RepositoryIdentifier = "AP";

        /// <summary>
        /// The identification the CPX-AP plug-in and the device services look APDDs up by: type and
        /// "vendor id_module code" in hex, e.g. "0001_00002008".
        /// </summary>
        private const string DeviceIdentificationType = "APDevice";

        private readonly EventSource<ICatalogItemProvider, bool> _refreshed = new EventSource<ICatalogItemProvider, bool>();
        private readonly EventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>> _catalogItemsChanged =
            new EventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>>();
        private readonly DeviceRepositoryEventHost _eventHost = new DeviceRepositoryEventHost();
        private readonly ILogger _logger;

        public ApDeviceRepository()
        {
        }

        public ApDeviceRepository(IDirectoryInfo rootDirectory, ILogger logger)
        {
            RootDirectory = rootDirectory;
            _logger = logger;
        }

        /// <summary>
        /// The folder the installed APDDs are kept in.
        /// </summary>
        public IDirectoryInfo RootDirectory { get; }

        public ApNodeList Nodes { get; } = new ApNodeList();

        public StringDataTable Strings { get; set; } = new StringDataTable();

        public string Name => RepositoryIdentifier;

        public string Identifier => RepositoryIdentifier;

        public LocalizedString FileFilter => (LocalizedString)"APDD (*.json)|*.json";

        public string RepositoryUsageInformation => Resources.Ap_UsageInformation;

        // Chosen text: no file names one for an empty AP repository.
        public string EmptyRepositoryInformation => "No AP device description is installed.";

        public IDeviceDescriptionNodeList DeviceDescriptionNodes => Nodes;

        public IDeviceRepositoryEventHost EventHost => _eventHost;

        public ICatalogItemProvider CatalogItemProvider => this;

        public IEventSource<ICatalogItemProvider, bool> Refreshed => _refreshed;

        public IEventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>> CatalogItemsChanged => _catalogItemsChanged;

        private IEnumerable<ApNode> AllNodes => ((IEnumerable<DeviceDescriptionNode>)Nodes).Flatten(n => n.Children).Cast<ApNode>();

        private IEnumerable<ApDeviceDescription> AllDescriptions => AllNodes.SelectMany(n => n.DeviceDescriptions.Cast<ApDeviceDescription>());

        /// <summary>
        /// Reads the APDDs that come with the tool and those in the repository folder into a tree and takes it over:
        /// descriptions added meanwhile come in, those whose file is gone go.
        /// </summary>
        public async Task RefreshAsync()
        {
            var files = RootDirectory?.GetFiles("*.json").ToArray() ?? Array.Empty<IFileInfo>();
            var apdds = ApddReader.Read(files, out var invalidApddFiles);
            foreach (var invalid in invalidApddFiles)
            {
                await (_logger?.WarnAsync($"APDD {invalid.File.Name} not read: {invalid.Reason.Message}") ?? Task.CompletedTask);
            }

            var read = new ApNodeList();
            foreach (var apdd in EmbeddedApddProvider.Release.DeviceDescriptions.Concat(apdds))
            {
                AddDescription(read, await CreateDescriptionAsync(apdd));
            }

            var refreshCatalog = false;
            Nodes.Synchronize(read, ref refreshCatalog, nodeFilter: n => true, ddFilter: dd => true);
            foreach (ApNode node in Nodes)
            {
                node.Repository = this;
                node.EventHost = _eventHost;
            }

            _refreshed.Invoke(this, true);
        }

        /// <summary>
        /// The description of an APDD with the catalog items generated from it, identified by its vendor and default
        /// module code; it covers the module codes of all its variants.
        /// </summary>
        private static async Task<ApDeviceDescription> CreateDescriptionAsync(Apdd apdd)
        {
            var catalog = await GenerationHelper.GenerateCatalogAsync(new[] { apdd });
            var identification = new DeviceIdentification(DeviceIdentificationType, $"{apdd.VendorId:X4}_{apdd.ModuleCode:X8}",
                apdd.FileVersion.ToString(CultureInfo.InvariantCulture));
            foreach (var catalogItem in catalog.CatalogData.CatalogItems)
            {
                catalogItem.DeviceIdentification = identification;
            }

            var orderCodes = catalog.CatalogData.EngineeringProductCatalog.Select(p => p.OrderCode).ToArray();
            var product = catalog.CatalogData.EngineeringProductCatalog.FirstOrDefault();
            return new ApDeviceDescription
            {
                DeviceIdentification = identification,
                Name = apdd.OrderCode,
                Vendor = product == null ? identification.Id.Split('_')[0] : new LocalizedIdentifier(product.Vendor.DefaultValue, product.Vendor),
                Family = apdd.ProductFamily ?? string.Empty,
                ReleaseDate = apdd.ReleaseDate ?? DateTime.MinValue,
                Details = $"{Resources.Ap_SupportedProducts}: {string.Join(", ", orderCodes)}",
                CatalogItems = catalog.CatalogData.CatalogItems.ToArray(),
                IsLocal = apdd.Source != FileSource.Embedded,
                Path = apdd.File.Name,
                File = apdd.File,
                ModuleCodes = apdd.GetVariantModuleCodes().Distinct().ToArray()
            };
        }

        /// <summary>
        /// Puts the description under its vendor and family node (created when missing), in place of one of the same
        /// identification.
        /// </summary>
        private void AddDescription(ApNodeList nodes, ApDeviceDescription description)
        {
            var family = GetOrAddNode(GetOrAddNode(nodes, description.Vendor).Children, description.Family);
            var existing = family.DeviceDescriptions.FirstOrDefault(dd => dd.DeviceIdentification == description.DeviceIdentification);
            if (existing != null)
            {
                family.DeviceDescriptions.Remove(existing);
            }

            family.DeviceDescriptions.Add(description);
        }

        private ApNode GetOrAddNode(ApNodeList nodes, LocalizedIdentifier name)
        {
            var node = nodes.OfType<ApNode>().FirstOrDefault(n => n.Name.Id == name.Id);
            if (node == null)
            {
                node = new ApNode { Name = name, TimeStamp = DateTime.Now };
                if (nodes == Nodes)
                {
                    node.Repository = this;
                    node.EventHost = _eventHost;
                }

                nodes.Add(node);
            }

            return node;
        }

        public Task InstallDeviceFromFileAsync(IFileInfo fileInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            return InstallDeviceFromFileAsync(fileInfo, default(DeviceIdentification), ct, progress);
        }

        /// <summary>
        /// Copies the APDD into the repository folder, named after its identification, and enters it; a file that is no
        /// APDD is refused (ParsingException). An APDD describes one device, so there is none to select.
        /// </summary>
        public async Task InstallDeviceFromFileAsync(IFileInfo fileInfo, DeviceIdentification selectedDevice, CancellationToken ct,
            IAsyncProgress<DeviceProgress> progress)
        {
            var apdd = ApddReader.Read(fileInfo);
            var file = RootDirectory.CreateFile($"{apdd.VendorId:X4}_{apdd.ModuleCode:X8}_{apdd.FileVersion}.json");
            await fileInfo.CopyToAsync(file, ct);
            var description = await CreateDescriptionAsync(ApddReader.Read(file));
            AddDescription(Nodes, description);
            _catalogItemsChanged.Invoke(this, new ItemListEventArgs<CatalogItemData2>(ItemListChangeAction.Add, null, description.CatalogItems));
        }

        public async Task InstallDeviceFromDirectoryAsync(IDirectoryInfo directoryInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            foreach (var file in directoryInfo.GetFiles("*.json").ToArray())
            {
                ct.ThrowIfCancellationRequested();
                await InstallDeviceFromFileAsync(file, ct, progress);
            }
        }

        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken,
            IAsyncProgress<DeviceProgress> progress)
        {
            return InstallDeviceIfNotExistsAsync(deviceIdentification, cancellationToken, progress, false);
        }

        /// <summary>
        /// Every description the tree holds is at hand (installed or come with the tool); the tool has no source to fetch
        /// others from, so nothing is installed here.
        /// </summary>
        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken,
            IAsyncProgress<DeviceProgress> progress, bool suppressUserInteraction)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Takes the descriptions out of their nodes and deletes their files from the repository folder; a node left
        /// empty removes itself from the tree.
        /// </summary>
        public async Task UninstallDeviceDescriptionsAsync(IEnumerable<DeviceDescription> deviceDescriptions, CancellationToken ct,
            IAsyncProgress<DeviceProgress> progress)
        {
            foreach (var deviceDescription in deviceDescriptions.OfType<ApDeviceDescription>().ToList())
            {
                ct.ThrowIfCancellationRequested();
                var file = deviceDescription.Path == null ? null : RootDirectory?.GetFile(deviceDescription.Path);
                if (file != null && file.Exists)
                {
                    await file.SafeDeleteAsync();
                }

                deviceDescription.Node?.DeviceDescriptions.Remove(deviceDescription);
                _catalogItemsChanged.Invoke(this, new ItemListEventArgs<CatalogItemData2>(ItemListChangeAction.Remove, deviceDescription.CatalogItems, null));
            }
        }

        /// <summary>
        /// Reports the descriptions of the nodes whose name, vendor, family or version holds the text, and those of a
        /// product whose order code holds it.
        /// </summary>
        public Task SearchAsync(string searchText, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken cancellationToken)
        {
            return ReportAsync(AllDescriptions.Where(dd => dd.Node.ContainsText(searchText, false) || dd.CatalogItems.Safe()
                .Any(c => new CatalogItem(c).OrderCode?.IndexOf(searchText, StringComparison.InvariantCultureIgnoreCase) >= 0)), resultHandler);
        }

        public Task SearchAsync(DeviceIdentification deviceIdentification, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken ct)
        {
            return ReportAsync(AllDescriptions.FindMatches(deviceIdentification).Safe(), resultHandler);
        }

        private static async Task ReportAsync(IEnumerable<DeviceDescription> descriptions, IAsyncProgress<IDeviceDescription> resultHandler)
        {
            foreach (var deviceDescription in descriptions.ToArray())
            {
                await resultHandler.ReportAsync(deviceDescription);
            }
        }

        // The folder is the only source: reading it again picks up what was installed or removed meanwhile.
        public Task SearchForDevicesAsync(string searchText, CancellationToken ct) => RefreshAsync();

        public Task SearchForUpdatesAsync(CancellationToken ct) => RefreshAsync();

        public Task SearchForUpdatesAsync(CancellationToken ct, bool enableNotifications) => RefreshAsync();

        /// <summary>
        /// The APDD files of the descriptions that match the identification (by type and id, or by vendor and one of
        /// their module codes); an identification without id asks for all of them.
        /// </summary>
        public IEnumerable<IFileInfo> GetFiles(DeviceIdentification deviceId)
        {
            var descriptions = deviceId.Id.Length == 0 ? AllDescriptions : AllDescriptions.FindMatches(deviceId);
            return descriptions.Safe().OfType<ApDeviceDescription>().Select(dd => dd.File).ToArray();
        }

        public IDeviceDescriptionNode GetNode(Guid id) => AllNodes.FirstOrDefault(n => n.Id == id);

        public IDeviceDescriptionNode GetNode(DeviceIdentification deviceId) =>
            AllDescriptions.FindMatches(deviceId).Safe().OfType<ApDeviceDescription>().FirstOrDefault()?.Node;

        /// <summary>
        /// The node of a product whose parameters hold every criterion (name and value).
        /// </summary>
        public IDeviceDescriptionNode GetNode(IEnumerable<KeyValuePair<string, string>> searchCriteria)
        {
            var criteria = searchCriteria.ToArray();
            return AllDescriptions.FirstOrDefault(dd => dd.CatalogItems.Safe().Any(c => criteria.All(kv =>
                c.MainEngineeringComponent?.Product?.ParameterSet?.OfType<ParameterData<string>>().Any(p => p.Name == kv.Key && p.Value == kv.Value) == true)))?.Node;
        }

        public IDeviceDescription GetDeviceDescription(Guid id) => AllDescriptions.FirstOrDefault(dd => dd.Id == id);

        public IDeviceDescription GetDeviceDescription(DeviceIdentification deviceId) =>
            AllDescriptions.FindMatches(deviceId).Safe().OrderByDescending(dd => dd.ReleaseDate).FirstOrDefault();

        // The repository has no images of its own.
        public byte[] GetSmallImage() => Array.Empty<byte>();

        public byte[] GetLargeImage() => Array.Empty<byte>();

        /// <summary>
        /// The catalog items of the descriptions; only those of each device's latest version unless all are asked for.
        /// </summary>
        public CatalogItemData2[] GetCatalogItems(bool allVersions = false)
        {
            var descriptions = AllDescriptions.Where(dd => dd.CatalogItems != null);
            if (!allVersions)
            {
                descriptions = descriptions.GroupBy(dd => dd.DeviceIdentification.Id).Select(g => g.OrderByDescending(dd => dd.ReleaseDate).First());
            }

            return descriptions.SelectMany(dd => dd.CatalogItems).ToArray();
        }

        public Task WaitReadyAsync() => Task.CompletedTask;

        public CatalogItemData2 GetCatalogItem(Guid id) => GetCatalogItems(true).FirstOrDefault(c => c.Id == id);

        public StringData GetString(Guid id, string language = null) => Strings.Get(id, language);
    }
}
