/*
 * Product property that is also marked IVariantSpecific and returns a read-only list of process
 * data definitions, so the list may differ between variants.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    public interface IProductPropertyVariantSpecificProcessDataDefinitions : IProductProperty, IVariantSpecific
    {
        IReadOnlyList<IProcessDataDefinition> GetProcessDataDefinitions();
    }
}
