/*
 * Maps each physical unit to its own default value, so one scalar quantity can have a different
 * default per unit. ValueType records the expected type of those values.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ScalarQuantityDefaultValueDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ScalarQuantityDefaultValueDefinitionAttribute(Type valueType, IReadOnlyDictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> defaultValueList) 
        {
            this.ValueType = valueType;
            this.DefaultValueList = defaultValueList;
        }

        public Type ValueType { get; }

        /// <summary>
        /// Each entry's value is a whole DefaultValueDefinitionAttribute, which carries its own
        /// ValueType beside the one held here.
        /// </summary>
        public IReadOnlyDictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> DefaultValueList { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(ScalarQuantityDefaultValueDefinitionAttribute)}");
            foreach (KeyValuePair<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> defaultValue in this.DefaultValueList)
            {
                // Prints one line per entry in the dictionary's enumeration order; a unit named
                // "bar" with default 2 prints "bar : 2". No ValueType appears in the output.
                sb.AppendLine($"{defaultValue.Key.Name.Value} : {defaultValue.Value.DefaultValue}");
            }
            return sb.ToString();
        }
    }
}
