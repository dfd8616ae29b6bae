using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
    /// <summary>
    /// Describe the mapping of a local parameter to a field bus specific address.
    /// </summary>
    /// <remarks>
    /// A description of a parameter can be fetched by the path "UcmlProductDescription/AddressSpace/&lt;data-type-name&gt;".<br/>
    /// The description can contain element "AdditionalInformations/FieldbusTypeSpecificParameterMappingDefinitions/FieldbusTypeSpecificParameterMappingDefinition" one or more times.
    /// The "TechnologyKey" attribute holds the key of a field bus, e.g. "ASi".<br/>
    /// The element "MappingDefinition" refers to the actual mapping of a parameter to a field bus.
    /// The nested "MappingDefinitionElement" of the element "MappingDefinition" specifies the address used by the field bus.
    /// The address is defined by the elements "AddressSpace/ParameterDefinitions/ParameterDefinition" (<see cref="IFieldBusParameterAddress"/>).
    /// The mapping of the local parameter data type to a field bus data type is specified by the element "ValuesDefinitions" (<see cref="IFieldbusDataTypeMappingDefinition"/>).
    /// </remarks>
    public interface IFieldbusTypeSpecificParameterMappingDefinition : ITechnologyTypeSpecificParameterMappingDefinition
    {
        /// <summary>
        /// Gets the field bus specific parameter address of the parameter.
        /// </summary>
        IFieldBusParameterAddress FieldbusAddress { get; }

        /// <summary>
        /// Gets the field bus specific mapping definition.
        /// </summary>
        IFieldbusDataTypeMappingDefinition FieldbusDataTypeDefinition { get; }
    }
}
