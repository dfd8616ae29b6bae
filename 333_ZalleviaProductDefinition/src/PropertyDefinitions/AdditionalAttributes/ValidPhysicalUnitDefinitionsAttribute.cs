using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    /// <inheritdoc />
    public sealed class ValidPhysicalUnitDefinitionsAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="unitDefinitions">Physical unit definitions</param>
        public ValidPhysicalUnitDefinitionsAttribute(
            IEnumerable<IPhysicalUnitDefinition> unitDefinitions)
        {
            // The ToImmutableArray call snapshots the input, so later changes to the source are
            // not seen. A null input stays null rather than becoming an empty array.
            ValidPhysicalUnitDefinitions = unitDefinitions?.ToImmutableArray();
        }

        /// <summary>
        /// Physical unit definitions
        /// </summary>
        public IEnumerable<IPhysicalUnitDefinition> ValidPhysicalUnitDefinitions { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendLine($"{nameof(ValidPhysicalUnitDefinitionsAttribute)}");
            // A null list is treated as empty, so only the name is written when the attribute was
            // built from null.
            foreach (var physicalUnitDefinition in ValidPhysicalUnitDefinitions ?? new IPhysicalUnitDefinition[0])
            {
                builder.AppendLine($"{physicalUnitDefinition}");
            }

            return builder.ToString();
        }
    }
}
