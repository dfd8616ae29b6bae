using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Managers.Catalog;

namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// The catalog service of the plug-in contract, answered from the suite's catalog manager (the bootstrappers hand it to
    /// every plug-in among the host services). A search text filters as the
    /// manager's own search does; CatalogRefreshed is raised whenever the manager refreshed its catalog.
    /// </summary>
    public class HostCatalogService : ICatalogService, IDisposable
    {
        private readonly ICatalogManager _catalogManager;
        private readonly EventSource<ICatalogService, object> _catalogRefreshed = new EventSource<ICatalogService, object>();

        public HostCatalogService(ICatalogManager catalogManager)
        {
            _catalogManager = catalogManager;
            _catalogManager.Refreshed += OnCatalogRefreshed;
        }

        public IEventSource<ICatalogService, object> CatalogRefreshed => _catalogRefreshed;

        public Task<CatalogItemHeader[]> GetCatalogItemHeadersAsync(string searchText = null)
        {
            return Task.Run(() => _catalogManager.GetCatalogItems(searchText).Select(item => item.GetHeader()).ToArray());
        }

        public Task<CatalogItemData2[]> GetCatalogItemsAsync(string searchText = null)
        {
            return Task.Run(() => _catalogManager.GetCatalogItems(searchText).Select(item => item.GetData()).ToArray());
        }

        public Task<CatalogItemData2[]> GetCatalogItemsAsync(params Guid[] catalogItemIds)
        {
            return Task.Run(() => _catalogManager.GetCatalogItems()
                .Where(item => catalogItemIds.Contains(item.Id))
                .Select(item => item.GetData())
                .ToArray());
        }

        public CatalogItemData2 GetCatalogItem(string catalogPath)
        {
            return _catalogManager.GetCatalogItem(catalogPath)?.GetData();
        }

        public Guid GetToolGuid(Guid catalogItemId)
        {
            return _catalogManager.GetCatalogItems().FirstOrDefault(item => item.Id == catalogItemId)?.ToolGuid ?? Guid.Empty;
        }

        public void Dispose()
        {
            _catalogManager.Refreshed -= OnCatalogRefreshed;
        }

        private void OnCatalogRefreshed(object sender, EventArgs e)
        {
            _catalogRefreshed.Invoke(this, (object)null);
        }
    }
}
