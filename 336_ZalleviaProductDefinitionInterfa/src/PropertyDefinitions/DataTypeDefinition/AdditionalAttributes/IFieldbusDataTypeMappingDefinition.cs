namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes
{
    /// <summary>
    /// Describes the mapping of a local data type to a field bus specific data type.
    /// </summary>
    /// <remarks>
    /// A description of a data type can be fetched by the path "UcmlProductDescription/DataTypeDefinition/&lt;data-type-name&gt;".<br/>
    /// The description can contain element "AdditionalInformations/FieldbusDataTypeMappingDefinitions/FieldbusDataTypeMappingDefinition" one or more times.
    /// The "TechnologyKey" attribute holds the key of a field bus, e.g. "ASi".<br/>
    /// The element "MappingDefinition" refers to the actual mapping of a data type to a field bus data type.
    /// The "Name" attribute holds the name of the field bus data type.
    /// The storage format is hexadecimal encoded little endian.
    /// The optional element "UcmlSystemUnitRef" holds the data type of the local system representation if and only if the data type is a UnionDefinition.<br/>
    /// The mapping of a field bus data type to the local data representation is specified by the nested element "DataTypeDefinition".
    /// The mapping is defined by the element "ChannelDefinitions/ChannelDefinition",
    /// in which the length of the field bus data type is set to "BitCount" and the start position in the data storage is defined by the attribute "StartBitOffset" = 0.
    /// </remarks>
    public interface IFieldbusDataTypeMappingDefinition
    {
        /// <summary>
        /// Gets the key of the field bus.
        /// </summary>
        string TechnologyKey { get; }

        /// <summary>
        /// Gets the name of the field bus data type.
        /// </summary>
        string DataTypeName { get; }

        /// <summary>
        /// Gets the data type definition which is mapped to the field bus data type.
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }
    }
}
