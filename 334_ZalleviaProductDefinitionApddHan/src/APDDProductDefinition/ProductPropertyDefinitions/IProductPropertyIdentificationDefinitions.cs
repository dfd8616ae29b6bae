/*
 * Product property that exposes a single identification definition through a read-only property,
 * not through a getter method.
 */
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    public interface IProductPropertyIdentificationDefinitions : IProductProperty
    {
        IdentificationDefinition IdentificationDefinition { get; }
    }
}
