/*
 * Builds the module catalog from catalog items. Items are first filtered to products that suit the
 * current plugin type and turned into catalog products. Each product is then wrapped with its
 * connector data and checked for placement in the current terminal. The check is shared between
 * products with equal connectors and stops early once the result is known for all of them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.UI.Controls.ModuleCatalog;
using Zallevia.Plugin.UI.Controls.Terminal;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace.Terminal
{
    public class ModuleProductsCatalogFactory
    {
        private readonly IPluginTypeManager _pluginTypeManager;
        private readonly IEngineeringProductDataProvider _engineeringProductDataProvider;
        private readonly TerminalModulePlacementValidator _terminalModulePlacementValidator;

        public ModuleProductsCatalogFactory(IPluginTypeManager pluginTypeManager, IEngineeringProductDataProvider engineeringProductDataProvider, TerminalModulePlacementValidator terminalModulePlacementValidator)
        {
            _pluginTypeManager = pluginTypeManager;
            _engineeringProductDataProvider = engineeringProductDataProvider;
            _terminalModulePlacementValidator = terminalModulePlacementValidator;
        }
        public Catalog CreateModuleProductsCatalog(Zallevia.ComponentData.Contract.CatalogItemData2[] catalogItems)
        {
            // ToList forces the lazy sequence, so validation works on one fixed set of product
            // objects, which are then passed to the Catalog.
            var catalogProducts = CreateCatalogProducts(catalogItems, _pluginTypeManager.Type).ToList();
            BulkValidateCatalog(catalogProducts);
            return new Catalog(catalogProducts);
        }
        
        /// <summary>
        /// Runs lazily; items whose product family maps to an incompatible plugin type are skipped
        /// and not yielded.
        /// </summary>
        private IEnumerable<CatalogModuleProduct> CreateCatalogProducts(Zallevia.ComponentData.Contract.CatalogItemData2[] catalogItems, ApPluginType pluginType)
        {
            foreach (var catalog in catalogItems)
            {
                var productFamily = ExtractProductFamily(catalog);
                if (!IsProductCompatible(pluginType, PluginTypeHelper.GetAssociatedPluginType(productFamily)))
                    continue;
                var productCategory = ExtractProductCategory(catalog);
                yield return new CatalogModuleProduct
                {
                    Description = catalog.Description.Value,
                    Name = catalog.MainEngineeringComponent.Product.OrderCode,
                    OrderCode = catalog.MainEngineeringComponent.Product.OrderCode,
                    PartNumber = uint.Parse(catalog.MainEngineeringComponent.Product.PartNumber),
                    ProductFamily = productFamily,
                    Category = productCategory,
                    Image = Encoding.UTF8.GetBytes(catalog.MainEngineeringComponent.Product.IconMarkup)
                };
            }
        }
        /// <summary>
        /// An exact type match passes, and an AP_A plugin also accepts VTUX products, but not the
        /// other way round.
        /// </summary>
        private static bool IsProductCompatible(ApPluginType pluginType, ApPluginType productPluginType)
        {
            return productPluginType == pluginType || (pluginType == ApPluginType.AP_A && productPluginType == ApPluginType.VTUX);
        }
        /// <summary>
        /// Validates as few products as possible: each product without a result is checked once,
        /// and the result is then copied to all other unchecked products with equal connectors.
        /// </summary>
        private void BulkValidateCatalog(List<CatalogModuleProduct> catalogProducts)
        {
            var productsCombinedWrapper = WrapCatalogProducts(catalogProducts);
            foreach (var wrappedCatalogProduct in productsCombinedWrapper)
            {
                // Skips products that already received a result from an earlier product with equal
                // connectors.
                if (wrappedCatalogProduct.IsChecked)
                    continue;

                // evaluate whether a product is allowed to be activated in the catalog
                var productValidationResult = this._terminalModulePlacementValidator.CheckIfModuleIsCompatible(wrappedCatalogProduct.ToModule());
                wrappedCatalogProduct.SetValidationResult(productValidationResult);
                // Every product already checked keeps its result, while the rest keep their
                // initial compatibility state.
                if (productValidationResult.IsOperationAllowed && productValidationResult.NoDeviceInTerminal)
                {
                    // adding an empty module should always be allowed, after this all products will be compatible
                    // therefore we do not have to check all other products
                    return;
                }

                // all other products with the same connectors will always also be marked as either compatible or incompatible
                foreach (var ct in productsCombinedWrapper.Where(r => !r.IsChecked && r.AreConnectorsEqual(wrappedCatalogProduct)))
                {
                    // Reuses the result, so these products are not sent through the validator
                    // themselves.
                    ct.SetValidationResult(productValidationResult);
                }

                // Stops as soon as every product has a result, without walking the rest of the
                // list.
                if (productsCombinedWrapper.All(r => r.IsChecked))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Looks up connector data by order code once per product, before any validation starts.
        /// </summary>
        private List<CatalogModuleProductComparisionWrapper> WrapCatalogProducts(List<CatalogModuleProduct> catalogProducts)
        {
            return catalogProducts.Select(entry =>
                new CatalogModuleProductComparisionWrapper(
                    entry,
                    this._engineeringProductDataProvider.GetConnectorData(entry.OrderCode)
                )
            ).ToList();
        }
        /// <summary>
        /// Returns null when the main component, its parameter set or a "ProductFamily" parameter
        /// is missing.
        /// </summary>
        private string ExtractProductFamily(Zallevia.ComponentData.Contract.CatalogItemData2 item)
        {
            return item.MainEngineeringComponent?.ParameterSet?
                .FirstOrDefault(r => r.Name == "ProductFamily")
                ?.GetValue<string>();
        }
        /// <summary>
        /// Only the first subcategory is used as the category.
        /// </summary>
        private string ExtractProductCategory(Zallevia.ComponentData.Contract.CatalogItemData2 item)
        {
            var productCategory = item.Subcategories.FirstOrDefault();
            return productCategory.Text.Value;
        }
    }
}
