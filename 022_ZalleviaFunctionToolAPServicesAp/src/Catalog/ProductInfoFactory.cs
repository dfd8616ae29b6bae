/*
 * Creates ProductInfo objects after fetching engineering product data for an order code from the
 * injected provider. The two-argument overload uses the variant's own order information. The
 * three-argument overload takes an alternative one, as the catalog generator does for each
 * alternative order. A result that does not report success gives null, and its message is not
 * passed on.
 */
using System;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class ProductInfoFactory
    {
        private readonly IEngineeringProductDataProvider _engineeringProductDataProvider;

        public ProductInfoFactory(IEngineeringProductDataProvider engineeringProductDataProvider)
        {
            _engineeringProductDataProvider = engineeringProductDataProvider ?? throw new ArgumentNullException(nameof(engineeringProductDataProvider));
        }

        public ProductInfo CreateProductInfo(Apdd apdd, IVariantDefinition variant)
        {
            return CreateProductInfo(apdd, variant, variant.GetOrderInformation());
        }

        public ProductInfo CreateProductInfo(
            Apdd apdd,
            IVariantDefinition variant,
            VariantIdentificationOrderInformation orderInformation)
        {
            // Only the order code and the description's product definition reach the provider, not
            // the variant itself, so variants that share an order code get the same lookup.
            var result = _engineeringProductDataProvider.GetEngineeringProductDataResult(
                orderInformation.OrderCode,
                apdd.ProductDefinition);

            if (!result.Succeeded)
                return null;

            return new ProductInfo(
                apdd,
                variant,
                orderInformation,
                result);
        }
    }
}
