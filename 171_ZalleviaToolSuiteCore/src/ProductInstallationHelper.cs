using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolManagement;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Workflows;
using IAvailabilityHandler = Zallevia.MyProjects.Facade.Interfaces.IAvailabilityHandler;
using IProductHandler = Zallevia.MyProjects.Facade.Interfaces.IProductHandler;
using UpdateInfo = Zallevia.Cloud.Interfaces.UpdateInfo;

namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// The managers and cloud handlers the install, import, copy and activate workflows install products with, the
    /// availability query, and the choice of what an import or copy must install first (the suite's bootstrapper registers
    /// one).
    /// </summary>
    public class ProductInstallationHelper
    {
        private const int ProductSearchPageSize = 100;

        private readonly SystemInstancesBase _systemInstances;

        public ProductInstallationHelper(SystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public IToolManager ToolManager => _systemInstances.ToolManager;

        public IUpdateManager UpdateManager => _systemInstances.UpdateManager;

        public ICatalogManager CatalogManager => _systemInstances.CatalogManager;

        public IComponentManager ComponentManager => _systemInstances.ComponentManager;

        public IProjectManager ProjectManager => _systemInstances.ProjectManager;

        public ISettingsManager SettingsManager => _systemInstances.SettingsManager;

        public IAvailabilityHandler AvailabilityHandler => _systemInstances.Create<IAvailabilityHandler>();

        public IProductHandler ProductHandler => _systemInstances.Create<IProductHandler>();

        /// <summary>
        /// Asks the cloud which products are available for the suite's current configuration.
        /// </summary>
        public async Task<AvailabilityResult> CheckAvailabilityAsync(CancellationToken ct)
        {
            var configurations = await UpdateManager.GetCurrentConfigurationAsync();
            return await AvailabilityHandler.GetAvailableItemsAsync(configurations, ct);
        }

        /// <summary>
        /// For the items to install: the plug-ins (as documents of the available items) that are not installed yet, and the
        /// device identifications that the catalog does not know yet.
        /// </summary>
        public async Task<(DocumentInfo[] documents, DeviceIdentification[] deviceIdents)> ProcessInstallItems(
            IEnumerable<InstallItem> installItems, IEnumerable<UpdateInfo> availableItems, CancellationToken ct)
        {
            var items = installItems.ToList();
            var available = (availableItems ?? Enumerable.Empty<UpdateInfo>()).ToList();

            var documents = new List<DocumentInfo>();
            foreach (var item in items)
            {
                var toolGuid = await FindToolGuidAsync(item, ct);
                if (toolGuid == Guid.Empty || IsToolInstalled(toolGuid) || documents.Any(d => d.Id == toolGuid))
                    continue;

                var info = available.FirstOrDefault(a => a.Id == toolGuid);
                if (info.Id == Guid.Empty)
                    continue;

                documents.Add(new DocumentInfo
                {
                    Id = info.Id,
                    Name = info.Name,
                    Language = info.Language,
                    Description = info.Description,
                    Title = info.Title,
                    SubTitle = info.SubTitle,
                    Version = info.Version?.ToString(),
                    TypeId = info.Type
                });
            }

            var deviceIdents = items
                .Select(i => i.DeviceIdentification)
                .Where(di => !string.IsNullOrEmpty(di.Type) || !string.IsNullOrEmpty(di.Id))
                .Distinct()
                .Where(di => !CatalogManager.GetCatalogItemsForDeviceIdentification(di).Any())
                .ToArray();

            return (documents.ToArray(), deviceIdents);
        }

        private bool IsToolInstalled(Guid toolGuid)
        {
            return ToolManager.DeviceToolTokens.Any(t => t.Manifest.ToolGuid == toolGuid)
                   || ToolManager.FunctionToolTokens.Any(t => t.Manifest.ToolGuid == toolGuid);
        }

        /// <summary>
        /// The item's own tool, else the tool of a catalog product with its part number or order code, else the tool the cloud's
        /// product search names for the part number, then for the order code.
        /// </summary>
        private async Task<Guid> FindToolGuidAsync(InstallItem item, CancellationToken ct)
        {
            if (item.ToolGuid != Guid.Empty)
                return item.ToolGuid;

            var local = CatalogManager.GetMatchingProducts(item.PartNumber, item.OrderCode).FirstOrDefault(p => p.ToolGuid != Guid.Empty);
            if (local != null)
                return local.ToolGuid;

            var toolGuid = Guid.Empty;
            async Task SearchAsync(string searchText, Func<Product, bool> condition)
            {
                if (toolGuid != Guid.Empty || string.IsNullOrEmpty(searchText))
                    return;
                await ProductHandler.SearchForProductsAsync(searchText, ProductSearchPageSize, products =>
                {
                    if (toolGuid != Guid.Empty)
                        return;
                    var found = products.FirstOrDefault(condition);
                    if (found != null)
                        toolGuid = found.ToolGuid;
                }, null, ct);
            }

            await SearchAsync(item.PartNumber, p => p.PartNumber == item.PartNumber);
            await SearchAsync(item.OrderCode, p => p.TypeCode == item.OrderCode);
            return toolGuid;
        }
    }
}
