/*
 * Exposes the catalog items of one device repository to the suite catalog. The constructor
 * subscribes to the repository provider's Refreshed event and queues an initial refresh that first
 * waits until the provider is ready. Each refresh converts the provider's items into local
 * SuiteCatalogItems, resolving ref# icon references through the provider's string table, and then
 * asks the catalog manager to refresh.
 */
using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    /// <summary>
    /// Provides catalog items from a device repository for the suite catalog
    /// </summary>
    public class DeviceRepoCatalogItemProvider : CatalogItemProvider
    {
        private readonly SystemInstancesBase _systemInstances;
        private readonly IDeviceRepository _repo;
        private readonly ICatalogItemProvider _deviceCatalogItemProvider;
        private readonly Log _log = new Log(typeof(DeviceRepoCatalogItemProvider));
        private readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner();


        public DeviceRepoCatalogItemProvider(SystemInstancesBase systemInstances, IDeviceRepository repo)
        {
            _systemInstances = systemInstances;
            _repo = repo;
            _deviceCatalogItemProvider = _repo.CatalogItemProvider;
            _deviceCatalogItemProvider.Refreshed.AddHandler(OnRefreshed);
            // The constructor returns without waiting for this task.
            _taskRunner.Run(async () =>
            {
                await _deviceCatalogItemProvider.WaitReadyAsync();
                await RefreshAsync();
            });
        }

        /// <summary>
        /// Sets CatalogItems before refreshing the catalog manager; ContinueWith logs the
        /// completion message whether the refresh succeeded or failed.
        /// </summary>
        private Task RefreshAsync()
        {
            CatalogItems = new List<SuiteCatalogItem>(ToSuiteCatalogItems(_deviceCatalogItemProvider.GetCatalogItems(false)));
            return _systemInstances.CatalogManager.RefreshCatalogAsync(true).ContinueWith(t =>
            {
                _log.Info(() => "DeviceRepo('" + _repo.Name + "'): Refreshing catalog completed");
            });
        }

        private List<SuiteCatalogItem> ToSuiteCatalogItems(CatalogItemData2[] items)
        {
            StringDataTable strings = null;
            // The string table is fetched on first use and then reused for the rest of this call.
            StringDataTable GetStrings() => strings ?? (strings = _deviceCatalogItemProvider.Strings);

            // Icon references are rewritten in place on the provider's data objects. A main
            // component that also appears in EngineeringComponents is visited twice, but the
            // second pass sees resolved text without the ref# prefix and leaves it unchanged.
            foreach (var ec in items.SelectMany(i => i.EngineeringComponents.Safe()).Concat(items.Select(i => i.MainEngineeringComponent)).Where(ec => ec != null))
            {
                ec.IconMarkup = ResolveStringRef(ec.IconMarkup, GetStrings);
            }

            foreach (var ep in items.SelectMany(i => i.EngineeringProductCatalog.Safe()).Concat(items.Select(i => i.MainEngineeringComponent?.Product)).Where(ep => ep != null))
            {
                ep.IconMarkup = ResolveStringRef(ep.IconMarkup, GetStrings);
            }

            var newItems = new List<SuiteCatalogItem>();
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var catalogItemData2 in items)
            {
                var newItem = new SuiteCatalogItem(catalogItemData2);
                // Each item's catalog path is its order code as a single level.
                newItem.CatalogPath = new CatalogPath(new[] { (LocalizedIdentifier)newItem.OrderCode });
                newItem.IsLocal = true;
                newItems.Add(newItem);
            }

            return newItems;
        }
        /// <summary>
        /// Text made of ref# followed by a Guid is looked up in the string table and replaced by
        /// that entry's Value, or by null when the lookup returns nothing. Text without the prefix,
        /// or whose remainder is not a Guid, is returned unchanged.
        /// </summary>
        private string ResolveStringRef(string stringRef, Func<StringDataTable> getStrings)
        {
            if (stringRef == null)
                return null;

            if (!stringRef.StartsWith("ref#"))
                return stringRef;

            if (!Guid.TryParse(stringRef.Substring(4), out var stringId))
                return stringRef;

            //Lazy call only when actually needed
            if (getStrings == null)
                return null;

            return getStrings().Get(stringId, null)?.Value;
        }

        /// <summary>
        /// Every provider refresh rebuilds the items; this call does not go through _taskRunner and
        /// its task is not awaited.
        /// </summary>
        private void OnRefreshed(object sender, bool e)
        {
            RefreshAsync();
        }
    }
}
