/*
 * Maps each physical unit to a minimum and maximum pair, so a scalar quantity's limits can differ
 * per unit. ValueType names the expected value type.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ScalarQuantityValueLimitsDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ScalarQuantityValueLimitsDefinitionAttribute(Type valueType, IReadOnlyDictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> valueLimitsList)
        {
            this.ValueType = valueType;
            this.ValueLimitsList = valueLimitsList;
        }

        public Type ValueType { get; }

        /// <summary>
        /// Each value is a ScalarValueLimitsDefinitionAttribute, whose MinimumValue and
        /// MaximumValue are untyped objects.
        /// </summary>
        public IReadOnlyDictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> ValueLimitsList { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(ScalarQuantityValueLimitsDefinitionAttribute)}");
            foreach (KeyValuePair<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute> valueLimits in this.ValueLimitsList)
            {
                // Prints two lines per unit, in the dictionary's enumeration order. A unit named
                // "mm" with limits 0 and 100 gives "Minimum mm : 0" then "Maximum mm : 100".
                sb.AppendLine($"Minimum {valueLimits.Key.Name.Value} : {valueLimits.Value.MinimumValue}");
                sb.AppendLine($"Maximum {valueLimits.Key.Name.Value} : {valueLimits.Value.MaximumValue}");
            }
            return sb.ToString();
        }
    }
}
