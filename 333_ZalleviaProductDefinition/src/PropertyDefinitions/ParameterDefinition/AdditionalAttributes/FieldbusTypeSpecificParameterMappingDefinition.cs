/*
 * Mapping for a parameter on one fieldbus technology. It adds a fieldbus parameter address and a
 * fieldbus data type mapping to the technology key kept by its base class. Because it derives from
 * TechnologyTypeSpecificParameterMappingDefinition, code that handles the base mapping also
 * receives these instances.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    public class FieldbusTypeSpecificParameterMappingDefinition : TechnologyTypeSpecificParameterMappingDefinition, IFieldbusTypeSpecificParameterMappingDefinition
    {
        /// <summary>
        /// The technology key goes to the base constructor, and this class stores only the
        /// fieldbus-specific parts.
        /// </summary>
        public FieldbusTypeSpecificParameterMappingDefinition(string technologyKey, IFieldBusParameterAddress fieldbusAddress, IFieldbusDataTypeMappingDefinition fieldbusDataTypeDefinition) : base(technologyKey)
        {
            FieldbusAddress = fieldbusAddress;
            FieldbusDataTypeDefinition = fieldbusDataTypeDefinition;
        }

        public IFieldBusParameterAddress FieldbusAddress { get; }
        public IFieldbusDataTypeMappingDefinition FieldbusDataTypeDefinition { get; }
    }
}
