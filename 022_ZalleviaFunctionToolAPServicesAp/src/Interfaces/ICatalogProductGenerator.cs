/*
 * Turns one ProductInfo into a generation result, and the catalog generator calls it once per
 * catalog entry.
 */
using Zallevia.FunctionTool.APServices.ApddHandling.Catalog;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Interfaces
{
    public interface ICatalogProductGenerator
    {
        ICatalogProductGenerationResult<ICatalogProductGenerationData> Generate(ProductInfo productInfo);
    }
}
