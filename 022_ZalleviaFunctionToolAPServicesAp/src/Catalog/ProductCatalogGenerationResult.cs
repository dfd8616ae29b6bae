/*
 * Collects per-product generation results together with the catalog built from the successful
 * ones. AddCatalogProductGenerationResult records every result, but it copies engineering data and
 * catalog items into CatalogData only for Success. Successful and the count properties are
 * recomputed from the recorded list on every read, and GetCatalogDataString serialises CatalogData
 * as indented JSON.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Json;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class ProductCatalogGenerationResult
    {
        /// <summary>
        /// True for an empty list. An Error passes only when it is marked ignored, and a Warning
        /// that is not ignored makes this false.
        /// </summary>
        public bool Successful => ProductGenerationResults
            .All(x => x.Type == ResultType.Success || x.IsIgnored);

        public List<ICatalogProductGenerationResult> ProductGenerationResults
        {
            get;
        } = new List<ICatalogProductGenerationResult>();

        public int TotalProducts => ProductGenerationResults.Count;
        public int ProductsGeneratedSuccessfully => ProductGenerationResults.Count(x => x.Type == ResultType.Success);
        public int ProductsGenerationFailed => ProductGenerationResults.Count(x => x.Type == ResultType.Error);
        public int ProductsIgnored => ProductGenerationResults.Count(x => x.IsIgnored);
        /// <summary>
        /// Example: results Error+ignored, Success and Error give 3 total, 1 success, 2 failed, 1
        /// ignored and 1 failed-and-ignored.
        /// </summary>
        public int ProductsFailedAndIgnored => ProductGenerationResults.Count(x => x.IsIgnored && x.Type == ResultType.Error);

        public CatalogData2 CatalogData { get; } = new CatalogData2
        {
            EngineeringProductCatalog = new List<EngineeringProductData>(),
            CatalogItems = new List<CatalogItemData2>(),
            StorageType = "Catalog",
            StorageVersion = "2.0"
        };

        public string GetCatalogDataString()
        {
            var catalogSerializerSettings = ComponentDataJsonSettings.Default;
            catalogSerializerSettings.Formatting = Formatting.Indented;

            return JsonConvert.SerializeObject(CatalogData, catalogSerializerSettings);
        }

        internal void AddCatalogProductGenerationResult(
            ICatalogProductGenerationResult<ICatalogProductGenerationData> catalogProductGenerationResult)
        {
            // Warnings are recorded below, but they add nothing to the catalog data.
            if (catalogProductGenerationResult.Type == ResultType.Success)
            {
                CatalogData.EngineeringProductCatalog.Add(catalogProductGenerationResult.Data.EngineeringProductData);
                CatalogData.CatalogItems.AddRange(catalogProductGenerationResult.Data.CatalogItemData);
            }

            ProductGenerationResults.Add(catalogProductGenerationResult);
        }
    }
}
