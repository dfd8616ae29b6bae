/*
 * Builds the catalog entries for one product. CreateCatalogItemData first works out the product's
 * device types, from its fieldbus port definitions when present or otherwise from its connector
 * names, then emits one entry per device type. Bus interface types get a second entry for their
 * interface module, and that entry carries the AP device type. Subcategory names come from the
 * injected category provider in English and German.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.Meta;
// ReSharper disable StringLiteralTypo

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class CatalogItemFactory
    {
        private const ushort ProductCategoryInterfaceModules = 10;

        private const string CatalogItemDeviceTypeProfinet = "PROFINET Device";
        private const string CatalogItemDeviceTypeProfibus = "PROFIBUS Slave";
        private const string CatalogItemDeviceTypeEthernetIp = "EtherNet/IP Device";
        private const string CatalogItemDeviceTypeEtherCatSlave = "EtherCAT Slave";
        private const string CatalogItemDeviceTypeAp = "AP Device";

        private const string CatalogItemSubCategoriesRemoteIOs = "Remote I/Os";

        /// <summary>
        /// Device types that count as bus interfaces. IsBusInterface checks membership with LINQ
        /// Contains, so matching relies on LocalizedIdentifier's equality.
        /// </summary>
        private static readonly IReadOnlyList<LocalizedIdentifier> BusInterfaceDeviceTypes = new[]
        {
            (LocalizedIdentifier) CatalogItemDeviceTypeProfinet,
            (LocalizedIdentifier) CatalogItemDeviceTypeProfibus,
            (LocalizedIdentifier) CatalogItemDeviceTypeEthernetIp,
            (LocalizedIdentifier) CatalogItemDeviceTypeEtherCatSlave
        };

        private readonly IProductCategoryProvider _productCategoryProvider;

        public CatalogItemFactory(IProductCategoryProvider productCategoryProvider)
        {
            _productCategoryProvider = productCategoryProvider;
        }

        public List<CatalogItemData2> CreateCatalogItemData(ProductInfo productInfo, CatalogItemState state)
        {
            var catalogItems = new List<CatalogItemData2>();

            // Example: a product without fieldbus port definitions whose connectors include two
            // PROFIBUS ports yields the single type PROFIBUS. The list then holds two entries: the
            // Remote I/Os entry and the interface module entry.
            foreach (var deviceType in GetDeviceTypes(productInfo))
            {
                if (IsBusInterface(deviceType))
                {
                    // Bus interface entries skip the product's own category and are filed under
                    // the fixed Remote I/Os subcategory.
                    catalogItems.Add(
                        CreateDefaultCatalogItemData(productInfo, state, deviceType,
                            new[] {(LocalizedIdentifier) CatalogItemSubCategoriesRemoteIOs}));
                    catalogItems.Add(CreateInterfaceModuleCatalogItemData(productInfo, state)); // IM for bustype
                }
                else
                {
                    catalogItems.Add(CreateDefaultCatalogItemData(productInfo, state, deviceType));
                }
            }

            return catalogItems;
        }

        private static LocalizedIdentifier[] GetDeviceTypes(ProductInfo productInfo)
        {
            // Only a null result triggers the connector fallback. A non-null definition set, even
            // an empty one, goes to its own GetDeviceTypes.
            var fieldbusPortDefinitions = productInfo.GetFieldbusPortDefinitions();
            return fieldbusPortDefinitions == null
                ? CreateCatalogItemDeviceTypes(productInfo.GetEngineeringProductData().Connectors)
                : fieldbusPortDefinitions.GetDeviceTypes();
        }

        private static bool IsBusInterface(LocalizedIdentifier deviceType)
        {
            return BusInterfaceDeviceTypes.Contains(deviceType);
        }

        private static LocalizedIdentifier[] CreateCatalogItemDeviceTypes(
            IEnumerable<ConnectorData> connectorData)
        {
            // A set, so several PROFIBUS connectors add the type only once.
            var deviceTypes = new HashSet<LocalizedIdentifier>();
            if (connectorData != null)
            {
                foreach (var connector in connectorData)
                {
                    if (connector.Name.Value.StartsWith(DeviceDescription.Constants.ProfibusPortIdentifier))
                    {
                        deviceTypes.Add((LocalizedIdentifier) CatalogItemDeviceTypeProfibus);
                    }
                }
            }

            // With null connectors, or none matching the PROFIBUS prefix, the product falls back
            // to the single AP device type, so the result is never empty.
            if (!deviceTypes.Any())
            {
                deviceTypes.Add((LocalizedIdentifier) CatalogItemDeviceTypeAp);
            }

            return deviceTypes.ToArray();
        }

        private CatalogItemData2 CreateDefaultCatalogItemData(ProductInfo productInfo,
            CatalogItemState state, LocalizedIdentifier deviceType,
            LocalizedIdentifier[] subcategories = null)
        {
            // Callers that pass no subcategories get the product's own category, looked up through
            // the provider.
            if (subcategories == null)
            {
                subcategories = CreateCatalogItemSubcategories(productInfo.GetProductCategory());
            }

            var catalogItemData = new CatalogItemData2
            {
                DeviceTypes = new[] { deviceType },
                Subcategories = subcategories,
                MainEngineeringComponent = productInfo.GetMainEngineeringComponentData(),
                Actions = ComponentActions.Default,
                State = state
            };
            return catalogItemData;
        }

        private CatalogItemData2 CreateInterfaceModuleCatalogItemData(ProductInfo productInfo, CatalogItemState state)
        {
            // The interface module entry always uses the AP device type and the fixed interface
            // modules category, whatever bus type triggered it. Its state and main engineering
            // component come from the same product as its sibling entry.
            var catalogItemData = new CatalogItemData2
            {
                DeviceTypes = new[] { (LocalizedIdentifier) CatalogItemDeviceTypeAp },
                Subcategories = CreateCatalogItemSubcategories(ProductCategoryInterfaceModules),
                MainEngineeringComponent = productInfo.GetMainEngineeringComponentData(),
                Actions = ComponentActions.Default,
                State = state
            };
            return catalogItemData;
        }

        private LocalizedIdentifier[] CreateCatalogItemSubcategories(ushort productCategory)
        {
            // The category name is fetched once per culture. English serves as the default text,
            // and both cultures are registered as translations. The identifier is the numeric
            // category as text, e.g. 10 gives "10".
            var enCulture = CultureInfo.GetCultureInfo("en");
            var enSubcategory = _productCategoryProvider.GetProductCategoryById(productCategory, enCulture);

            var deCulture = CultureInfo.GetCultureInfo("de");
            var deSubcategory = _productCategoryProvider.GetProductCategoryById(productCategory, deCulture);

            var localizedString = new LocalizedString(enSubcategory,
                (enCulture, enSubcategory),
                (deCulture, deSubcategory));

            var subcategories = new[]
            {
                new LocalizedIdentifier(productCategory.ToString(), localizedString)
            };
            return subcategories;
        }
    }
}
