/*
 * Finds the startup-parameter-size meta info attached to a product definition. The lookup filters
 * the ProductMetaInfos collection to the ProductMetaInfoStartupParameterSize type and takes the
 * first match.
 */
using System.Linq;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition
{
    public static class ProductDefinitionExtensions
    {
        public static ProductMetaInfoStartupParameterSize GetProductMetaInfoStartupParameterSize(this IProductDefinition productDefinition)
        {
            // A null definition, a null collection or no matching entry all give null; if several
            // entries match, only the first in collection order is returned.
            return productDefinition?.ProductMetaInfos?.OfType<ProductMetaInfoStartupParameterSize>().FirstOrDefault();
        }
    }
}
