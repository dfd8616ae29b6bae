/*
 * Attaches a sequence of value range definitions to a property definition as an additional
 * attribute. It derives from ObservableBase, but its single property is get-only and assigned once
 * in the constructor.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ValueRangeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.Commissioning.Common;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ValueRangeDefinitionsAttribute : ObservableBase, IPropertyDefinitionAttribute
    {
        public ValueRangeDefinitionsAttribute(IEnumerable<ValueRangeDefinition.ValueRangeDefinition> valueRangeDefinitions)
        {
            // The sequence is stored without copying or enumerating it, so later changes to a
            // mutable source collection show through this property.
            ValueRangeDefinitions = valueRangeDefinitions;
        }

        public IEnumerable<ValueRangeDefinition.ValueRangeDefinition> ValueRangeDefinitions { get; }
    }
}
