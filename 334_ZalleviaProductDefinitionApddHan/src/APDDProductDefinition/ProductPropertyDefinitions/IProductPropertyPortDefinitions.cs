/*
 * Product property that returns the product's port definitions as a read-only list, each entry
 * describing a single port.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    public interface IProductPropertyPortDefinitions : IProductProperty
    {
	    IReadOnlyList<IPortDefinition> GetPortDefinitions();
    }
}
