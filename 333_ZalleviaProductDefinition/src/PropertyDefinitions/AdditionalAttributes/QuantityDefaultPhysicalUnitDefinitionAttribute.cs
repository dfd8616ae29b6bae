/*
 * Names the physical unit a quantity uses by default, fixed at construction. It prints as the type
 * name line followed by a unit line.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class QuantityDefaultPhysicalUnitDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public QuantityDefaultPhysicalUnitDefinitionAttribute(IPhysicalUnitDefinition defaultPhysicalUnitDefinition)
            => this.DefaultPhysicalUnitDefinition = defaultPhysicalUnitDefinition;

        public IPhysicalUnitDefinition DefaultPhysicalUnitDefinition { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(QuantityDefaultPhysicalUnitDefinitionAttribute)}");
            // The unit is printed through its own ToString with no label. A null unit gives an
            // empty line, because interpolation renders null as an empty string.
            sb.AppendLine($"{this.DefaultPhysicalUnitDefinition}");
            return sb.ToString();
        }
    }
}
