/*
 * Builds a tree-shaped product catalog from the serialized catalog data in each device tool's
 * manifest metadata, plus items from registered providers, and keeps the results for lookups.
 * RefreshCatalog runs under _refreshLock, and RefreshCatalogAsync runs it on a single-threaded
 * scheduler. For each device tool token it gets the deserialized catalog (cached per tool GUID by
 * GetDeviceToolCatalog), filters and versions the items, and places them in a Catalog through
 * AddToCatalog. The flat product list, the catalog and a UI copy are swapped in together and
 * reused until the tool manager reports a newer LastUpdate or a refresh is forced. Lookup methods
 * read these snapshots or the per-tool item cache, and changing the filter options clears the
 * deserialization cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Localization;
using Zallevia.CoDeSys.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Json;
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Services;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Catalog.Converters;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Collections;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Threading;

using log4net;

using Newtonsoft.Json;
using CatalogPath = Zallevia.ToolSuite.Core.Data.CatalogPath;

using DeviceIdentification = Zallevia.ComponentData.Contract.Device.DeviceIdentification;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    public class CatalogManager : ICatalogManager
    {
        /// <summary>
        /// Key in a tool manifest's Metadata under which the catalog JSON is stored; tools without
        /// this key get EmptyCatalogData.
        /// </summary>
        private const string CatalogV2_0 = "CatalogV2.0";

        /// <summary>
        /// First element of every path AddToCatalog builds; the static constructor assigns it from
        /// a string through implicit conversion.
        /// </summary>
        public static readonly LocalizedIdentifier RootPath;
        public static readonly LocalizedIdentifier UIRootPath;

        private static readonly log4net.ILog _log;

        /// <summary>
        /// The assignment order matters: UIRootPath is derived from RootPath.Text.UIValue, so
        /// RootPath must be set first.
        /// </summary>
        static CatalogManager()
        {
            CatalogManager._log = log4net.LogManager.GetLogger(typeof(CatalogManager));
            // One shared instance with non-null lists, returned by GetDeviceToolCatalog to every
            // caller whose tool has no catalog metadata or whose JSON fails to parse, so callers
            // can always enumerate the lists.
            CatalogManager.EmptyCatalogData = new CatalogData2()
            {
                ParameterSet = new ParameterSetData(),
                EngineeringProductCatalog = new List<EngineeringProductData>(),
                CatalogItems = new List<CatalogItemData2>(),
            };

            CatalogManager.RootPath = "Device Types||Device Types:~:DE:Gerätetypen";
            CatalogManager.UIRootPath = new LocalizedIdentifier(CatalogManager.RootPath.Text.UIValue);
        }

        private readonly Zallevia.ToolManagement.IToolManager _toolManager;
        private readonly List<CatalogItemProvider> _catalogItemProviders;
        /// <summary>
        /// Compared with the tool manager's LastUpdate to decide whether a rebuild is due;
        /// resetting it to MinValue makes the next non-forced refresh rebuild.
        /// </summary>
        private DateTime _lastUpdate = DateTime.MinValue;
        /// <summary>
        /// Per-tool lists of the items produced by the last refresh, written by
        /// SetDeviceToolCatalogItems and read by the part number and order code lookups; locked on
        /// itself.
        /// </summary>
        private readonly Dictionary<Guid, IEnumerable<SuiteCatalogItem>> _catalogItemsCache = new Dictionary<Guid, IEnumerable<SuiteCatalogItem>>();
        /// <summary>
        /// Deserialized, unfiltered catalog per tool GUID, locked on itself; token refreshes remove
        /// entries and option changes clear it, so the manifest JSON is parsed again afterwards.
        /// </summary>
        private readonly Dictionary<Guid, CatalogData2> _catalogDataCache = new Dictionary<Guid, CatalogData2>();
        /// <summary>
        /// Stays null until the first rebuild; the public readers substitute an empty sequence.
        /// </summary>
        private List<SuiteCatalogItem> _localProducts;
        /// <summary>
        /// Maps each node path to its children. Children of intermediate nodes map to null, and
        /// product leaves map to item clones whose CatalogPath is the leaf path.
        /// </summary>
        private Catalog _catalog = new Catalog();
        /// <summary>
        /// Derived from _catalog with ToUICatalog on each rebuild and swapped in at the same time.
        /// </summary>
        private Catalog _uiCatalog = new Catalog();
        private bool _showHiddenCatalogItems;

        /// <summary>
        /// Guards _lastUpdate, _localProducts, _catalog and _uiCatalog so they are replaced and
        /// read as one consistent set.
        /// </summary>
        private readonly object _refreshLock = new object();
        private readonly object _catalogItemProviderLock = new object();

        /// <summary>
        /// Holds Refreshed subscribers through WeakMulticastDelegate's Combine and Remove, and is
        /// invoked only after a rebuild.
        /// </summary>
        private WeakMulticastDelegate _refreshed;

        public CatalogManager(Zallevia.ToolManagement.IToolManager toolManager)
        {
            this._catalogItemProviders = new List<CatalogItemProvider>();

            this._toolManager = toolManager;

            // When tokens refresh, their cached deserialized catalogs are dropped so the new
            // manifest metadata is parsed again, then a forced rebuild is queued; the returned
            // task is not awaited, so the handler returns at once.
            this._toolManager.TokensRefreshed += (sender, tokens) =>
            {
                lock (this._catalogDataCache)
                {
                    foreach (var token in tokens)
                        this._catalogDataCache.Remove(token.Manifest.ToolGuid);
                }

                this.RefreshCatalogAsync(true);
            };
        }

        #region ICatalogManager

        private bool _onlyActiveProducts = true;
        /// <summary>
        /// Makes asynchronous refreshes run one at a time on a dedicated thread; synchronous
        /// callers of RefreshCatalog are still serialized only by _refreshLock.
        /// </summary>
        private readonly SingleThreadedTaskScheduler _refreshScheduler = new SingleThreadedTaskScheduler("CatalogRefresh", ThreadPriority.Normal);

        public Task<(bool changed, IEnumerable<SuiteCatalogItem> localProducts, Catalog catalog)> RefreshCatalogAsync(bool force = false)
        {
            // Packs the out values of the synchronous call and its changed flag into the tuple the
            // task yields.
            return this._refreshScheduler.Run(() => (RefreshCatalog(out var localProducts, out var catalog, force), localProducts, catalog));
        }

        /// <summary>
        /// Returns true only when it rebuilt. Example: if the tool manager's LastUpdate equals
        /// _lastUpdate and force is false, it hands back the stored snapshot, returns false and
        /// raises no event.
        /// </summary>
        public bool RefreshCatalog(out IEnumerable<SuiteCatalogItem> localProducts, out Catalog catalog, bool force = false)
        {
            lock (this._refreshLock)
            {
                // If the tool manager has never updated and its LastUpdate is MinValue, this
                // branch is taken on the first call and returns the still-null _localProducts.
                if (!force && this._lastUpdate >= this._toolManager.LastUpdate)
                {
                    localProducts = this._localProducts;
                    catalog = this._catalog;

                    return false;
                }

                var newCatalog = new Catalog();
                var suiteCatalogItems = new List<SuiteCatalogItem>();

                // Groups provider items by ToolGuid; they are only picked up below for GUIDs that
                // match a device tool token, so items for other tools are ignored.
                var providedLocalProducts = new MultiDictionary<Guid, SuiteCatalogItem>();

                foreach (var item in this.CatalogItemProviders.SelectMany(p => p.CatalogItems))
                    providedLocalProducts.Add(item.ToolGuid, item);

                // GUIDs of the available device tools, used below to drop catalog items that
                // reference a tool which is not present.
                var deviceToolGuids = new HashSet<Guid>(this._toolManager.DeviceToolTokens
                                          .Select(t => t.Manifest.ToolGuid));

                foreach (var token in this._toolManager.DeviceToolTokens)
                {
                    var deviceToolSuiteCatalogItems = new List<SuiteCatalogItem>();

                    // Product images without a part number are stored as the tool's fallback
                    // image; the others are stored by part number. Both hooks do nothing in this
                    // class.
                    foreach (var productImageInfo in ToolHelper.GetProductImages(token))
                    {
                        if (string.IsNullOrEmpty(productImageInfo.Partnr))
                            this.StoreFallbackImage(token.Manifest.ToolGuid, productImageInfo.Image);
                        else
                            this.StorePartNumberImage(productImageInfo.Partnr, productImageInfo.Image);
                    }

                    // GetDeviceToolCatalog already applies the active-only filter when
                    // OnlyActiveProducts is set; a null catalog or item list yields an empty
                    // sequence through the null-coalescing chain.
                    var deviceToolCatalogItems = (this.GetDeviceToolCatalog(token)?.CatalogItems?
                                                      .Select(data =>
                                                      {
                                                          // Items without their own ToolGuid take the
                                                          // declaring tool's GUID; items naming another tool
                                                          // are kept only if that tool is also in
                                                          // deviceToolGuids.
                                                          var catalogItem = (data.ToolGuid == Guid.Empty) ? new SuiteCatalogItem(token.Manifest.ToolGuid, data) : new SuiteCatalogItem(data);

                                                          // Discard all catalog items that don't have an order number or such for which no corresponding tool is available
                                                          if (string.IsNullOrWhiteSpace(catalogItem.OrderCode) ||
                                                              !deviceToolGuids.Contains(catalogItem.ToolGuid))
                                                              return null;

                                                          // A local product's path is a single element built
                                                          // from its order code; GetCatalogItem searches
                                                          // _localProducts for one-element paths like this.
                                                          catalogItem.CatalogPath = new CatalogPath((LocalizedIdentifier)catalogItem.OrderCode);
                                                          catalogItem.IsLocal = true;
                                                          return catalogItem;
                                                      })
                                                      .Where(item => item != null))
                                        ?? Enumerable.Empty<SuiteCatalogItem>();

                    // The tool's own items come first and its provider items after; the Select
                    // above is lazy, so the SuiteCatalogItem objects are created while the loop
                    // below enumerates.
                    IEnumerable<IEnumerable<SuiteCatalogItem>> catalogItemEnumerable = new IEnumerable<SuiteCatalogItem>[]
                                                                                       {
                                                                                           deviceToolCatalogItems
                                                                                       };

                    if (providedLocalProducts.TryGetValue(token.Manifest.ToolGuid, out var providedLocalProductsForCurrentTool))
                        catalogItemEnumerable = catalogItemEnumerable.Concat(new IEnumerable<SuiteCatalogItem>[] { providedLocalProductsForCurrentTool });

                    foreach (var deviceToolCatalogItem in catalogItemEnumerable.SelectMany(x => x))
                    {
                        // Every item, including provider items, gets the version of the manifest
                        // it is listed under.
                        deviceToolCatalogItem.Version = token.Manifest.Version;
                        deviceToolSuiteCatalogItems.Add(deviceToolCatalogItem);

                        suiteCatalogItems.Add(deviceToolCatalogItem);
                        // AddToCatalog may reject the item for missing data, but it still stays in
                        // the flat list and in the per-tool cache.
                        this.AddToCatalog(deviceToolCatalogItem, newCatalog);
                    }

                    this.SetDeviceToolCatalogItems(token, deviceToolSuiteCatalogItems);
                }

                // All snapshot fields are replaced inside the lock, so LocalProductsAndCatalog and
                // LocalProductsAndUICatalog never return a new list with an old catalog.
                this._lastUpdate = this._toolManager.LastUpdate;
                this._localProducts = suiteCatalogItems;
                this._catalog = newCatalog;
                this._uiCatalog = newCatalog.ToUICatalog();

                localProducts = this._localProducts;
                catalog = this._catalog;
            }

            // Raised after the lock is released, and only on the rebuild path.
            this._refreshed?.Invoke(this, EventArgs.Empty);

            return true;
        }

        public event EventHandler Refreshed
        {
            add => WeakMulticastDelegate.Combine(ref this._refreshed, value);
            remove => WeakMulticastDelegate.Remove(ref this._refreshed, value);
        }

        /// <summary>
        /// Override point for storing a tool's fallback image; the base class discards the bytes.
        /// </summary>
        protected virtual void StoreFallbackImage(Guid toolGuid, byte[] image)
        {
        }

        /// <summary>
        /// Override point for storing an image keyed by part number; the base class discards the
        /// bytes.
        /// </summary>
        protected virtual void StorePartNumberImage(string partNumber, byte[] image)
        {
        }

        /// <summary>
        /// A newly added provider neither triggers a refresh nor resets _lastUpdate, so its items
        /// appear only on the next forced refresh or after the tool manager updates.
        /// </summary>
        public void AddCatalogItemProvider(CatalogItemProvider provider)
        {
            lock (this._catalogItemProviderLock)
            {
                this._catalogItemProviders.Add(provider);
            }
        }

        public IEnumerable<CatalogItemProvider> CatalogItemProviders
        {
            get
            {
                lock (this._catalogItemProviderLock)
                {
                    // Returns a copy, so the enumeration in RefreshCatalog is not disturbed by
                    // providers added at the same time.
                    return this._catalogItemProviders.ToArray();
                }
            }
        }

        public (IEnumerable<SuiteCatalogItem> localProducts, Catalog catalog) LocalProductsAndCatalog
        {
            get
            {
                lock (this._refreshLock)
                {
                    // The catalog part is never null because the field starts as an empty Catalog;
                    // only the list needs a fallback.
                    return ((IEnumerable<SuiteCatalogItem>) this._localProducts ?? Enumerable.Empty<SuiteCatalogItem>(), this._catalog);
                }
            }
        }

        public (IEnumerable<SuiteCatalogItem> localProducts, Catalog uiCatalog) LocalProductsAndUICatalog
        {
            get
            {
                lock (this._refreshLock)
                {
                    return ((IEnumerable<SuiteCatalogItem>) this._localProducts ?? Enumerable.Empty<SuiteCatalogItem>(), this._uiCatalog);
                }
            }
        }

        /// <summary>
        /// Places the item under every device type, and within that under every subcategory and
        /// every subcategory path, each time as a separate clone. Example: device type A, vendor V,
        /// subcategory S, order code X and part number P give root→A, A→V and V→S with null child
        /// values, and S→"X(P)" holding the clone.
        /// </summary>
        private void AddToCatalog(SuiteCatalogItem item, Catalog catalog)
        {
            var orderCode = item.OrderCode;
            var partNumber = item.PartNumber;
            var vendor = item.Vendor;

            // Rejects the whole item unless it has an order code, a vendor label, at least one
            // device type, and subcategories or subcategory paths; one blank label in any of these
            // also rejects it. Because && binds tighter than ||, only both subcategory forms being
            // empty rejects it.
            if
            (
                string.IsNullOrWhiteSpace(orderCode) ||
                string.IsNullOrWhiteSpace(vendor.Text.DefaultValue) ||
                item.DeviceTypes == null || item.DeviceTypes.Length == 0 ||
                (item.Subcategories == null || item.Subcategories.Length == 0) && (item.SubCategoryPaths == null || item.SubCategoryPaths.Length == 0) ||
                item.DeviceTypes.Select(dt => dt.Text.DefaultValue).Any(string.IsNullOrWhiteSpace) ||
                item.Subcategories.Safe().Select(sc => sc.Text.DefaultValue).Any(string.IsNullOrWhiteSpace) ||
                item.SubCategoryPaths.Safe().SelectMany(p => p.Safe()).Select(s => s.Text.DefaultValue).Any(string.IsNullOrWhiteSpace)
            )
                return;

            // Each node is also registered as its own key with an empty child map, so later steps
            // can always index catalog[node] directly.
            var root = new CatalogPath(CatalogManager.RootPath);

            if (!catalog.ContainsKey(root))
                catalog[root] = new Dictionary<CatalogPath, SuiteCatalogItem>();

            foreach (var deviceType in item.DeviceTypes)
            {
                var dict = catalog[root];
                var deviceTypesPath = root.Append(deviceType);

                if (!dict.ContainsKey(deviceTypesPath))
                    dict.Add(deviceTypesPath, null);

                if (!catalog.ContainsKey(deviceTypesPath))
                    catalog[deviceTypesPath] = new Dictionary<CatalogPath, SuiteCatalogItem>();

                dict = catalog[deviceTypesPath];
                var vendorPath = deviceTypesPath.Append(vendor);

                if (!dict.ContainsKey(vendorPath))
                    dict.Add(vendorPath, null);

                if (!catalog.ContainsKey(vendorPath))
                    catalog[vendorPath] = new Dictionary<CatalogPath, SuiteCatalogItem>();

                // Add path for each subcategory <DeviceTypes> -> <Vendor> -> <Subcategory>
                foreach (var subcategory in item.Subcategories.Safe())
                {
                    dict = catalog[vendorPath];
                    var subcategoryPath = vendorPath.Append(subcategory);

                    if (!dict.ContainsKey(subcategoryPath))
                        dict.Add(subcategoryPath, null);

                    if (!catalog.ContainsKey(subcategoryPath))
                        catalog[subcategoryPath] = new Dictionary<CatalogPath, SuiteCatalogItem>();

                    dict = catalog[subcategoryPath];
                    // A null part number gives just the order code; an empty string gives "X()"
                    // for order code X.
                    var productPath = (partNumber != null)
                                          ? subcategoryPath.Append((LocalizedIdentifier)$"{orderCode}({partNumber})")
                                          : subcategoryPath.Append((LocalizedIdentifier)$"{orderCode}");

                    // The first item to claim a product path keeps it; later items with the same
                    // order code and part number under the same node are ignored.
                    if (!dict.ContainsKey(productPath))
                    {
                        // Each placement clones the item, so every copy carries its own
                        // CatalogPath while the original keeps its one-element local path.
                        var catalogItemClone = item.Clone();
                        catalogItemClone.CatalogPath = productPath;
                        dict.Add(productPath, catalogItemClone);
                    }
                }

                // Add path for each subCategoryPath <DeviceTypes> -> <Vendor> -> <...> -> <...>
                foreach (var subCategoryPath in item.SubCategoryPaths.Safe())
                {
                    // Walks each path from the vendor node, creating intermediate nodes as it
                    // goes; an empty inner path places the product directly under the vendor.
                    var deepSubCategoryPath = vendorPath;
                    foreach (var subCategory in subCategoryPath.Safe())
                    {
                        // The map for the current node always exists, because the vendor step or
                        // the previous iteration created it.
                        dict = catalog[deepSubCategoryPath];
                        deepSubCategoryPath = deepSubCategoryPath.Append(subCategory);

                        if (!dict.ContainsKey(deepSubCategoryPath))
                            dict.Add(deepSubCategoryPath, null);

                        if (!catalog.ContainsKey(deepSubCategoryPath))
                            catalog[deepSubCategoryPath] = new Dictionary<CatalogPath, SuiteCatalogItem>();
                    }

                    dict = catalog[deepSubCategoryPath];
                    var productPath = (partNumber != null)
                                          ? deepSubCategoryPath.Append((LocalizedIdentifier)$"{orderCode}({partNumber})")
                                          : deepSubCategoryPath.Append((LocalizedIdentifier)$"{orderCode}");

                    if (!dict.ContainsKey(productPath))
                    {
                        var catalogItemClone = item.Clone();
                        catalogItemClone.CatalogPath = productPath;
                        dict.Add(productPath, catalogItemClone);
                    }
                }
            }
        }

        public IEnumerable<SuiteCatalogItem> GetMatchingProducts(string partNumber, string orderCode = null)
        {
            // Uses a non-forced refresh, so this usually returns the cached list; localProducts
            // comes back null if no rebuild has happened yet.
            this.RefreshCatalog(out var localProducts, out _);

            return localProducts.Where(localProduct => localProduct.GetMatchingEngineeringComponents(partNumber, orderCode).Any());
        }

        public IEnumerable<SuiteCatalogItem> GetMatchingProducts(DeviceIdentification deviceIdentification)
        {
            // An empty identification matches nothing, rather than matching every product.
            if (deviceIdentification.IsEmpty)
                return Enumerable.Empty<SuiteCatalogItem>();

            this.RefreshCatalog(out var localProducts, out _);

            // Case-insensitive substring match on Id through ToLower; for example a query Id "ab"
            // matches a product Id "XABY".
            return localProducts.Where(ci => ci.DeviceIdentification.Id.ToLower().Contains(deviceIdentification.Id.ToLower()));
        }

        public SuiteCatalogItem GetCatalogItem(string catalogPath)
        {
            // Tries escaped parsing first and falls back to plain parsing when that finds nothing.
            return this.GetCatalogItem(CatalogPath.ParseEscaped(catalogPath)) ??
                   this.GetCatalogItem(CatalogPath.Parse(catalogPath));
        }

        public SuiteCatalogItem GetCatalogItem(CatalogPath catalogPath)
        {
            if (catalogPath == null)
                return null;

            // One-element paths are the local product paths set during refresh, so they are
            // searched in the flat list rather than the tree.
            if (catalogPath.Elements.Length == 1)
                return this._localProducts
                           .Safe()
                           .FirstOrDefault(p => p.CatalogPath == catalogPath);

            // Longer paths are found through their parent's child map; intermediate nodes are
            // stored there with null values, so looking them up returns null.
            if (this._catalog.TryGetValue(catalogPath.PreviousPath, out var parent) &&
                parent.TryGetValue(catalogPath, out var item))
                return item;

            return null;
        }

        /// <summary>
        /// Returns null, not an empty sequence, when nothing matches, and adds at most one
        /// connector per catalog item: the first that matches.
        /// </summary>
        public IEnumerable<(SuiteCatalogItem, ConnectorData)> GetMatchingProducts(Zallevia.CoDeSys.Contract.DeviceIdentification deviceIdentification, Guid excludeTool)
        {
            List<(SuiteCatalogItem, ConnectorData)> result = null;
            this.RefreshCatalog(out var localProducts, out var catalog);

            // For the EthercatSlave type it scans the placed clones whose second path element (the
            // device type directly under the root) is the literal shown; for other types it uses
            // the flat list. Items from excludeTool are left out in both cases.
            var suiteCatalogItems = deviceIdentification.Type == (int)DeviceType.EthercatSlave
                                        ? catalog.Values.SelectMany(v => v.Values).Where(item => item != null && item.ToolGuid != excludeTool && item.CatalogPath.Elements.Length > 1 && item.CatalogPath.Elements[1] == "EtherCAT Slave").ToList()
                                        : localProducts.Where(item => item.ToolGuid != excludeTool).ToList();

            foreach (var suiteCatalogItem in suiteCatalogItems)
            {
                var connectors = suiteCatalogItem.GetConnectors().ToArray();

                if (connectors.Length == 0)
                    continue;

                foreach (var connector in connectors)
                {
                    ParameterData<string> eniParameter = null;

                    if (connector.ParameterSet != null)
                        eniParameter = (ParameterData<string>)connector.ParameterSet.FirstOrDefault(p => p.Name == ParameterName.CodesysDeviceIdentification);

                    if (eniParameter == null)
                        continue;

                    var parameter = eniParameter.Value;
                    if (parameter == null)
                        continue;

                    // The parameter has the form "type;idRegex;versionRegex", and an empty or
                    // missing segment matches anything. Example: "5;^AB.*;" requires type 5 and an
                    // Id starting with AB, and accepts any version.
                    var segments = parameter.Split(';');
                    // A type segment that does not parse as an integer also becomes null and so
                    // matches any type.
                    var type = !string.IsNullOrEmpty(segments[0]) ? (int.TryParse(segments[0], out var tmp) ? tmp : default(int?)) : default;
                    var regexId = segments.Length >= 2 && !string.IsNullOrEmpty(segments[1]) ? segments[1] : null;
                    var regexVersion = segments.Length >= 3 && !string.IsNullOrEmpty(segments[2]) ? segments[2] : null;

                    if (!type.HasValue || type.Value == deviceIdentification.Type)
                    {
                        // Should be more than enough.
                        var regexMatchTimeout = TimeSpan.FromMilliseconds(300);

                        if (regexId == null || Regex.IsMatch(deviceIdentification.Id, regexId, RegexOptions.None, regexMatchTimeout))
                        {
                            if (regexVersion == null || Regex.IsMatch(deviceIdentification.Version, regexVersion, RegexOptions.None, regexMatchTimeout))
                            {
                                if (result == null)
                                    result = new List<(SuiteCatalogItem, ConnectorData)>();

                                result.Add((suiteCatalogItem, connector));
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        #endregion

        private static CatalogData2 EmptyCatalogData { get; }

        /// <summary>
        /// Setting a new value resets _lastUpdate so the next non-forced refresh rebuilds with the
        /// new filter, and clears the deserialization cache; the filter itself is applied when
        /// GetDeviceToolCatalog reads the data.
        /// </summary>
        public bool OnlyActiveProducts
        {
            get
            {
                return this._onlyActiveProducts;
            }
            set
            {
                if (this._onlyActiveProducts == value)
                    return;

                lock (this._refreshLock)
                {
                    this._onlyActiveProducts = value;
                    this._lastUpdate = DateTime.MinValue;
                }

                lock (this._catalogDataCache)
                {
                    this._catalogDataCache.Clear();
                }
            }
        }

        /// <summary>
        /// Read only by GetCatalogItems; unlike OnlyActiveProducts it does not reset _lastUpdate,
        /// so it triggers no rebuild.
        /// </summary>
        public bool ShowHiddenCatalogItems
        {
            get
            {
                return this._showHiddenCatalogItems;
            }
            set
            {
                this._showHiddenCatalogItems = value;
                lock (this._catalogDataCache)
                {
                    this._catalogDataCache.Clear();
                }
            }
        }

        /// <summary>
        /// Reads the per-tool items stored by the last refresh; an unknown tool or a null token
        /// gives an empty sequence.
        /// </summary>
        public IEnumerable<SuiteCatalogItem> GetDeviceToolCatalogItems(IToolToken deviceToolToken)
        {
            if (deviceToolToken == null)
                return Enumerable.Empty<SuiteCatalogItem>();

            lock (this._catalogItemsCache)
            {
                return (this._catalogItemsCache.TryGetValue(deviceToolToken.Manifest.ToolGuid, out var catalogItems) ? catalogItems : Enumerable.Empty<SuiteCatalogItem>());
            }
        }

        private void SetDeviceToolCatalogItems(IToolToken deviceToolToken, List<SuiteCatalogItem> catalogItems)
        {
            if (deviceToolToken == null)
                return;

            lock (this._catalogItemsCache)
            {
                this._catalogItemsCache[deviceToolToken.Manifest.ToolGuid] = catalogItems;
            }
        }

        public CatalogData2 GetDeviceToolCatalog(IToolToken token)
        {
            return this.GetDeviceToolCatalog(token, includeInactive: false);
        }

        /// <summary>
        /// Caches the unfiltered data and, when only active products apply and includeInactive is
        /// false, builds a new filtered copy on each call. It returns EmptyCatalogData when the
        /// metadata key is missing or the JSON is invalid, and null when the JSON deserializes to
        /// null.
        /// </summary>
        public CatalogData2 GetDeviceToolCatalog(IToolToken token, bool includeInactive)
        {
            if (token == null)
                return null;

            lock (this._catalogDataCache)
            {
                if (this._catalogDataCache.TryGetValue(token.Manifest.ToolGuid, out var catalogData))
                    return (includeInactive || !this.OnlyActiveProducts) ? catalogData : this.GetNewActiveCatalogData(catalogData);

                if (!token.Manifest.Metadata.TryGetValue(CatalogManager.CatalogV2_0, out var serializedCatalogData))
                    return CatalogManager.EmptyCatalogData;

                try
                {
                    catalogData = JsonConvert.DeserializeObject<CatalogData2>(serializedCatalogData, ComponentDataJsonSettings.Default);
                    if (catalogData == null)
                        return null;

                    if (catalogData.EngineeringProductCatalog == null)
                        catalogData.EngineeringProductCatalog = new List<EngineeringProductData>();

                    if (catalogData.CatalogItems == null)
                        catalogData.CatalogItems = new List<CatalogItemData2>();
                    else
                    {
                        // The index advances only when an entry is kept, so removing a null entry
                        // does not skip the one after it.
                        for (var i = 0; i < catalogData.CatalogItems.Count;)
                        {
                            if (catalogData.CatalogItems[i] == null)
                                catalogData.CatalogItems.RemoveAt(i);
                            else
                            {
                                // Missing Ids are filled once before caching, so they stay the
                                // same across calls until the cache entry is dropped.
                                if (!catalogData.CatalogItems[i].Id.HasValue)
                                    catalogData.CatalogItems[i].Id = Guid.NewGuid();

                                i++;
                            }
                        }
                    }

                    // The TryGetValue check above runs inside the same lock, so Add never finds
                    // the key already present.
                    this._catalogDataCache.Add(token.Manifest.ToolGuid, catalogData);

                    return (includeInactive || !this.OnlyActiveProducts) ? catalogData : this.GetNewActiveCatalogData(catalogData);
                }
                catch (JsonException ex)
                {
                    _log.Error(ex);
                    // Return empty in case of an error, not null.
                    // Otherwise no store will be created (e.g. during import) and this will lead to data loss.
                }
            }

            return CatalogManager.EmptyCatalogData;
        }

        /// <summary>
        /// The result has new lists but shares their elements with the cached data; only Valid and
        /// Deprecated items are kept, and the parameter set is copied through its constructor.
        /// </summary>
        private CatalogData2 GetNewActiveCatalogData(CatalogData2 catalogData)
        {
            var catalogDataResult = new CatalogData2();

            if (catalogData == null)
                return catalogDataResult;

            catalogDataResult.Id = catalogData.Id;

            if (catalogData.ParameterSet != null)
                catalogDataResult.ParameterSet = new ParameterSetData(catalogData.ParameterSet);

            catalogDataResult.EngineeringProductCatalog = new List<EngineeringProductData>();
            catalogDataResult.EngineeringProductCatalog.AddRange(catalogData.EngineeringProductCatalog);
            catalogDataResult.StorageType = catalogData.StorageType;
            catalogDataResult.StorageVersion = catalogData.StorageVersion;

            catalogDataResult.CatalogItems = new List<CatalogItemData2>();
            catalogDataResult.CatalogItems.AddRange(catalogData.CatalogItems.Where(item => item.State == CatalogItemState.Valid || item.State == CatalogItemState.Deprecated));
            return catalogDataResult;
        }

        public IToolToken GetTokenForPartNumber(string partNumber)
        {
            // Returns the first token, in DeviceToolTokens order, whose cached items include the
            // exact part number, or null when none does.
            return this._toolManager.DeviceToolTokens.FirstOrDefault(token => this.HasCatalogItemForPartnumber(token, partNumber));
        }

        /// <summary>
        /// Without search text it returns every local product, hidden ones included. With search
        /// text it matches case-insensitively: a substring of the vendor or the order code, or a
        /// prefix of the part number.
        /// </summary>
        public IEnumerable<SuiteCatalogItem> GetCatalogItems(string searchText = null)
        {
            var catalogItems = this._localProducts;
            if (catalogItems == null)
                return Enumerable.Empty<SuiteCatalogItem>();
            if (string.IsNullOrEmpty(searchText))
                return catalogItems;

            var result = new List<SuiteCatalogItem>();
            var order_codes = new HashSet<string>();
            var part_numbers = new HashSet<string>();
            foreach (var cataloItem in catalogItems)
            {
                // Hidden items are skipped here only when a search is given; the unfiltered return
                // above includes them.
                if (cataloItem.IsHidden && !this.ShowHiddenCatalogItems)
                    continue;

                // An item is skipped when its order code and its part number have each been seen,
                // even on different items. Example: after (A,1) and (B,2) are added, (A,2) is
                // skipped.
                if (order_codes.Contains(cataloItem.OrderCode) && part_numbers.Contains(cataloItem.PartNumber))
                    continue;

                if ((cataloItem.Vendor.Text.DefaultValue ?? string.Empty).ToLower().Contains(searchText.ToLower()) ||
                    (cataloItem.OrderCode ?? string.Empty).ToLower().Contains(searchText.ToLower()) ||
                    (cataloItem.PartNumber ?? string.Empty).ToLower().StartsWith(searchText.ToLower()))
                {
                    result.Add(cataloItem);
                    order_codes.Add(cataloItem.OrderCode);
                    part_numbers.Add(cataloItem.PartNumber);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns all suite catalog items defined for a specified part number.
        /// </summary>
        /// <param name="partNumber">The part number to return the suite catalog items for.</param>
        public IEnumerable<SuiteCatalogItem> GetCatalogItemsForPartNumber(string partNumber)
        {
            // Compares part numbers exactly and case-sensitively, using the per-tool cache filled
            // by the last refresh.
            var result = new List<SuiteCatalogItem>();

            foreach (var token in this._toolManager.DeviceToolTokens)
            {
                result.AddRange(this.GetDeviceToolCatalogItems(token).Where(catalogItem => string.Equals(catalogItem.PartNumber, partNumber)));
            }
            return result;
        }

        /// <summary>
        /// Returns all suite catalog items defined for a specified device identification.
        /// </summary>
        /// <param name="deviceIdentification">The device identification to return the suite catalog items for.</param>
        public IEnumerable<SuiteCatalogItem> GetCatalogItemsForDeviceIdentification(DeviceIdentification deviceIdentification)
        {
            var result = new List<SuiteCatalogItem>();

            foreach (var token in this._toolManager.DeviceToolTokens)
            {
                // Collects matches from the per-tool cache of every device tool token, in token
                // order.
                result.AddRange(this.GetDeviceToolCatalogItems(token).Where(catalogItem => catalogItem.DeviceIdentification.Equals(deviceIdentification, true)));
            }
            return result;
        }

        /// <summary>
        /// Returns a value indicating whether there is a catalog item with a specified part number defined for a specified provider tool.
        /// </summary>
        public bool HasCatalogItemForPartnumber(IToolToken token, string partNumber)
        {
            // Exact, case-sensitive comparison against the items cached for this token; a null
            // token gives false.
            return this.GetDeviceToolCatalogItems(token).Any(catalogItem => string.Equals(catalogItem.PartNumber, partNumber));
        }

        /// <summary>
        /// Returns a value indicating whether there is a catalog item with a specified order code defined for a specified provider tool.
        /// </summary>
        public bool HasCatalogItemForOrderCode(IToolToken token, string orderCode)
        {
            // Exact, case-sensitive comparison of order codes against the items cached for this
            // token; a null token gives false.
            return this.GetDeviceToolCatalogItems(token).Any(catalogItem => string.Equals(catalogItem.OrderCode, orderCode));
        }
    }
}
