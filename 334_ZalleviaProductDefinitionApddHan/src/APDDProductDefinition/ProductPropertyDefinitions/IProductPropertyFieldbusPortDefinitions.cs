/*
 * Product property that returns the product's fieldbus port definitions as a read-only list. Each
 * entry carries a fieldbus type, a role and its ports.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    public interface IProductPropertyFieldbusPortDefinitions : IProductProperty
    {
        IReadOnlyList<IFieldbusPortDefinition> GetFieldbusPortDefinitions();
    }
}
