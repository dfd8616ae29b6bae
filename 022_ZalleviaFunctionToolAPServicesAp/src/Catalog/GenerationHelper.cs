/*
 * Turns a set of device descriptions into a product catalog. Each call builds a fresh provider
 * chain over the given descriptions, wraps it in a ProductInfoFactory and pairs it with the one
 * shared static catalog product generator. Every description is then expanded into one pair per
 * distinct variant, and the pairs go to the V2.0 catalog generator.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.FunctionTool.APServices.ApddHandling.Meta;
using Zallevia.FunctionTool.APServices.ApddHandling.XamlMarkup;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public static class GenerationHelper
    {
        private static readonly CatalogProductGeneratorV2 CatalogProductGenerator =
            new CatalogProductGeneratorV2(new CatalogItemFactory(ApMetaDataProvider.Default));

        public static async Task<ProductCatalogGenerationResult> GenerateCatalogAsync(
            IEnumerable<Apdd> deviceDescriptions)
        {
            // Materialised once because both the interpreter manager and the variant expansion
            // below use the sequence.
            var deviceDescriptionArray = deviceDescriptions.ToArray();

            var productInfoFactory = new ProductInfoFactory(
                new EngineeringProductDataProvider(
                    new DeviceDescriptionInterpreterManager(deviceDescriptionArray),
                    XamlMarkupManager.Default.MarkupProvider,
                    new CodesysDeviceIdentificationFactory()));

            var productCatalogGenerator = new ProductCatalogGeneratorV2_0(CatalogProductGenerator, productInfoFactory);

            var deviceDescriptionsWithVariants = deviceDescriptionArray
                .SelectMany(dd => dd.GetDistinctVariants().Select(v => (dd, v))).ToArray();

            return await productCatalogGenerator.GenerateAsync(deviceDescriptionsWithVariants);
        }
    }
}
