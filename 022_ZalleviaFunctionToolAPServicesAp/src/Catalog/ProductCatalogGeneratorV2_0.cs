/*
 * Builds a product catalog from pairs of device description and variant on a thread-pool task. For
 * each pair it asks the ProductInfoFactory for product info, passes that through the catalog
 * product generator and records the result. When the variant has alternative order information and
 * the product category does not exclude it, one further entry is generated per alternative order.
 * A pair whose main product info cannot be created leaves no result at all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition.AdditionalAttributes;
using Zallevia.ComponentData.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class ProductCatalogGeneratorV2_0
    {
        private readonly ICatalogProductGenerator _catalogProductGenerator;
        private readonly ProductInfoFactory _productInfoFactory;

        public ProductCatalogGeneratorV2_0(ICatalogProductGenerator catalogProductGenerator, ProductInfoFactory productInfoFactory)
        {
            _catalogProductGenerator = catalogProductGenerator ?? throw new ArgumentNullException(nameof(catalogProductGenerator));
            _productInfoFactory = productInfoFactory ?? throw new ArgumentNullException(nameof(productInfoFactory));
        }

        public Task<ProductCatalogGenerationResult> GenerateAsync(
            IEnumerable<(Apdd apdd, IVariantDefinition variant)> itemsToGenerate)
        {
            // One background task runs the whole loop, so pairs are processed in order and the
            // input sequence is enumerated on that task.
            return Task.Run(() =>
            {
                var catalogGenerationResult = new ProductCatalogGenerationResult();

                foreach (var (apdd, variant) in itemsToGenerate)
                    AddCatalogEntriesForVariant(catalogGenerationResult, apdd, variant);
                
                return catalogGenerationResult;
            });
        }

        private void AddCatalogEntriesForVariant(ProductCatalogGenerationResult catalogGenerationResult, Apdd apdd, IVariantDefinition variant)
        {
            var productInfo = _productInfoFactory.CreateProductInfo(apdd, variant);
            // The factory returns null when the engineering data lookup did not succeed. The pair
            // is then skipped without an error entry, so the result's counts never include it.
            if (productInfo is null)
                return;

            AddCatalogEntry(catalogGenerationResult, productInfo);

            if (productInfo.IgnoreAlternativeOrderInfo())
                return;

            var variantIdentificationOrderInformation = variant.GetAlternativeOrderInformation();

            if (variantIdentificationOrderInformation.Count > 0)
            {
                // Runs only when alternatives exist and after the main entry has been generated,
                // and it acts on the main product's engineering data object.
                productInfo.EngineeringProductData.RemoveAltIdentifications();
                foreach (var voi in variantIdentificationOrderInformation)
                {
                    var productInfo2 = _productInfoFactory.CreateProductInfo(apdd, variant, voi);
                    AddCatalogEntry(catalogGenerationResult, productInfo2);
                }
            }
        }

        private void AddCatalogEntry(ProductCatalogGenerationResult catalogGenerationResult, ProductInfo productInfo)
        {
            // Each call records exactly one result, so a main entry with two alternative orders
            // yields three results.
            var catalogProductGenerationResult = _catalogProductGenerator.Generate(productInfo);
            catalogGenerationResult.AddCatalogProductGenerationResult(catalogProductGenerationResult);
        }
    }
}
