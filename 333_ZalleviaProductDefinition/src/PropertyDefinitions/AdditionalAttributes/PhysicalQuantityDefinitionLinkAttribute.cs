/*
 * Links a property to a physical quantity definition and prints that quantity's symbol under the
 * type name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class PhysicalQuantityDefinitionLinkAttribute : IPropertyDefinitionAttribute
    {
        public PhysicalQuantityDefinitionLinkAttribute(IPhysicalQuantityDefinition physicalQuantityDefinition) 
            => 
            this.PhysicalQuantityDefinition = physicalQuantityDefinition;

        public IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }

        public override string ToString()
        {
            // The label comes from nameof and is always "Symbol". If PhysicalQuantityDefinition is
            // null, the ?. chain yields null and the value part is left empty.
            return $"{nameof(PhysicalQuantityDefinitionLinkAttribute)}\n{nameof(PhysicalQuantityDefinition.Symbol)} : {this.PhysicalQuantityDefinition?.Symbol.DefaultValue}\n";
        }
    }
}
