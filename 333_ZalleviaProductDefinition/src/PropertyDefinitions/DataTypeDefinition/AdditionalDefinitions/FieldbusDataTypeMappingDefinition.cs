/*
 * Ties a technology key to the name a data type carries there and to the matching data type
 * definition. The internal constructor keeps creation inside this assembly.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using System.Diagnostics;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions
{
    [DebuggerDisplay("{nameof(FieldbusDataTypeMappingDefinition)} {TechnologyKey}")]
    internal class FieldbusDataTypeMappingDefinition : IFieldbusDataTypeMappingDefinition
    {
        internal FieldbusDataTypeMappingDefinition(string technologyKey, string dataTypeName,IDataTypeDefinition dataTypeDefinition)
        {
            this.TechnologyKey = technologyKey;
            this.DataTypeName = dataTypeName;
            this.DataTypeDefinition = dataTypeDefinition;
        }

        /// <summary>
        /// The three values are fixed at construction and never change afterwards.
        /// </summary>
        public string TechnologyKey { get; }

        public string DataTypeName { get; }

        public IDataTypeDefinition DataTypeDefinition { get; }
    }
}
