/*
 * Wraps one device description, one of its variants, a chosen order information and the
 * engineering data result for that order, and answers what the catalog generator asks about the
 * product. Most members read through to the product definition or the variant. OrderCode follows
 * the given order information, while GetOrderCode and GetOrderInformation read the variant's own
 * values. Construction can change the passed result's data: for multiprotocol devices the
 * connector list is replaced with a filtered copy.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.ComponentData.Extensions;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class ProductInfo
    {
        /// <summary>
        /// Category id for which IgnoreAlternativeOrderInfo is true, so the catalog generator emits
        /// only the main entry for such products.
        /// </summary>
        private const ushort ProductCategoryPneumaticsVtux = 84;

        private readonly Apdd _apdd;
        private readonly IVariantDefinition _variant;
        private readonly VariantIdentificationOrderInformation _orderInformation;
        private readonly IProductDefinition _productDefinition;

        public ProductInfo(
            Apdd apdd,
            IVariantDefinition variant,
            VariantIdentificationOrderInformation orderInformation,
            IEngineeringProductDataResult engineeringProductDataResult)
        {
            _apdd = apdd;
            _variant = variant;
            _orderInformation = orderInformation;
            _productDefinition = apdd.ProductDefinition;
            EngineeringProductDataResult = engineeringProductDataResult;

            // Evaluated in the constructor through GetFieldbusPortDefinitions, which yields null
            // for schema versions below 14, so IsMultiprotocolDevice receives null for those
            // descriptions. The filtering writes into the data object held by the passed result.
            if (IsMultiprotocolBusInterface())
            {
                // Apdd was created for multiple bus interfaces.
                // Filter out irrelevant connector types.
                EngineeringProductDataResult.EngineeringProductData.Connectors = engineeringProductDataResult
                    .EngineeringProductData.Connectors.FilterConnectionTypes(
                      ConnectionTypes.EtherCatConnectionTypeId,
                      ConnectionTypes.ApConnectionTypeId)
                    .ToList();
            }
        }

        /// <summary>
        /// This may be an alternative order code, unlike GetOrderCode, which always reads the
        /// variant.
        /// </summary>
        public string OrderCode => _orderInformation.OrderCode;

        public IEngineeringProductDataResult EngineeringProductDataResult { get; }

        public EngineeringProductData EngineeringProductData => EngineeringProductDataResult.EngineeringProductData;
        /// <summary>
        /// The conversion runs again on each read and gives null when there is no engineering data.
        /// GetMainEngineeringComponentData returns this property, so each of its calls converts
        /// anew.
        /// </summary>
        private EngineeringComponentData EngineeringComponentData => EngineeringProductData?.ToEngineeringComponentData();
        public string ApddFileName => _apdd.File.Name;
        public int GetProductDefinitionSchemaFileVersion() => _productDefinition.GetProductDefinitionSchemaFileVersion();
        public IReadOnlyList<IFieldbusPortDefinition> GetFieldbusPortDefinitions()
        {
            // Return null for older APDD versions
            if (GetProductDefinitionSchemaFileVersion() >= 14)
            {
                // Example: schema version 14 or 15 returns the definition's ports, while version
                // 13 falls to the null branch.
                return _productDefinition.GetFieldbusPortDefinitions();
            }
            else
                return null;
        }

        public IVariantDefinition GetDefaultVariantDefinition() => _productDefinition.GetDefaultVariantDefinition();
        public bool HasAlternativeOrderInformation() => _variant.GetAlternativeOrderInformation().Any();
        public ushort GetProductCategory() => _productDefinition.GetProductCategory().Value;
        public VariantIdentificationOrderInformation GetOrderInformation() => _variant.GetOrderInformation();
        public string GetOrderCode() => _variant.GetOrderCode();
        /// <summary>
        /// Reads the definition's default variant, which need not be this product's variant.
        /// </summary>
        public string GetDefaultOrderCode() => GetDefaultVariantDefinition().GetOrderCode();
        public bool IgnoreAlternativeOrderInfo() => GetProductCategory() == ProductCategoryPneumaticsVtux;

        public EngineeringComponentData GetMainEngineeringComponentData()
        {
            return EngineeringComponentData;
        }

        private bool IsMultiprotocolBusInterface()
        {
            return GetFieldbusPortDefinitions().IsMultiprotocolDevice();
        }

        public EngineeringProductData GetEngineeringProductData() => EngineeringProductData;
    }
}
