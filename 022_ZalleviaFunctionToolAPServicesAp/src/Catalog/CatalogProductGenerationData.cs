/*
 * Holds what catalog generation produces for one product: its engineering product data and the
 * catalog item entries built for it.
 */
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    internal class CatalogProductGenerationData : ICatalogProductGenerationData
    {
        public EngineeringProductData EngineeringProductData { get; set; }
        public List<CatalogItemData2> CatalogItemData { get; set; }
    }
}
