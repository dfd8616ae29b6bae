/*
 * Gathers fieldbus data type mappings into one attribute. Each mapping prints as a line holding
 * its key, the data type's name, an arrow and the mapped name.
 */
using System.Collections.Generic;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions
{
    public class FieldbusDataTypeMappingDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public FieldbusDataTypeMappingDefinitionAttribute(IEnumerable<IFieldbusDataTypeMappingDefinition> fieldbusDataTypeMappings)
            =>
            this.FieldbusDataTypeMappings = fieldbusDataTypeMappings;

        /// <summary>
        /// The given sequence is kept as is, not copied, and is enumerated again on every ToString
        /// call.
        /// </summary>
        public IEnumerable<IFieldbusDataTypeMappingDefinition> FieldbusDataTypeMappings { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(FieldbusDataTypeMappingDefinitionAttribute)}");
            foreach (IFieldbusDataTypeMappingDefinition def in this.FieldbusDataTypeMappings)
            {
                // A mapping with key "K", a definition named "UInt16" and mapped name "WORD" gives
                // the line "K : UInt16 -> WORD".
                sb.AppendLine(def.TechnologyKey + " : " + def.DataTypeDefinition.Name.Value + " -> " + def.DataTypeName);
            }
            return sb.ToString();
        }
    }
}
