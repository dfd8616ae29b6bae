/*
 * Output of one product generation: engineering data plus catalog items, merged into the catalog
 * on success.
 */
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Interfaces
{
    public interface ICatalogProductGenerationData
    {
        EngineeringProductData EngineeringProductData { get; }
        List<CatalogItemData2> CatalogItemData { get; }
    }
}
