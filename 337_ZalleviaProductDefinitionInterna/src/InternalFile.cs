using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.InternalParametersHandling
{
    // The XML classes of the internal parameter file (schema: Resources/InternalParameters.xsd), as InternalXmlImporter
    // and the factory read them.

    [XmlRoot("InternalFile", Namespace = "", IsNullable = false)]
    public class InternalFile
    {
        [XmlArray("DataTypeList")]
        [XmlArrayItem("DataType", IsNullable = false)]
        public InternalFileDataType[] DataTypeList { get; set; }

        [XmlArray("InternalPhysicalQuantityList")]
        [XmlArrayItem("InternalPhysicalQuantity", IsNullable = false)]
        public InternalFileInternalPhysicalQuantity[] InternalPhysicalQuantityList { get; set; }

        [XmlArray("InternalParameterList")]
        [XmlArrayItem("InternalParameter", IsNullable = false)]
        public InternalFileInternalParameter[] InternalParameters { get; set; }
    }

    public class InternalFileDataType
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Class { get; set; }

        [XmlArray("EnumValueList")]
        [XmlArrayItem("EnumValue", IsNullable = false)]
        public InternalFileDataTypeEnumValue[] EnumValueList { get; set; }

        public InternalFileDataTypeDictionary Dictionary { get; set; }
    }

    public class InternalFileDataTypeEnumValue
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    public class InternalFileDataTypeDictionary
    {
        public InternalFileDataTypeDictionaryEntry Key { get; set; }

        public InternalFileDataTypeDictionaryEntry Value { get; set; }
    }

    public class InternalFileDataTypeDictionaryEntry
    {
        [XmlAttribute]
        public string Class { get; set; }

        [XmlAttribute]
        public string Default { get; set; }

        [XmlAttribute]
        public string Minimum { get; set; }

        [XmlAttribute]
        public string Maximum { get; set; }

        [XmlAttribute]
        public uint MaxTextLength { get; set; }

        [XmlIgnore]
        public bool MaxTextLengthSpecified { get; set; }
    }

    public class InternalFileInternalPhysicalQuantity
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Symbol { get; set; }

        [XmlElement("InternalPhysicalUnit")]
        public InternalFileInternalPhysicalQuantityInternalPhysicalUnit[] InternalPhysicalUnit { get; set; }
    }

    public class InternalFileInternalPhysicalQuantityInternalPhysicalUnit
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Symbol { get; set; }
    }

    public class InternalFileInternalParameter
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlAttribute]
        public string DataTypeClass { get; set; }

        [XmlAttribute]
        public string Default { get; set; }

        [XmlAttribute]
        public string Minimum { get; set; }

        [XmlAttribute]
        public string Maximum { get; set; }

        [XmlAttribute]
        public uint MaxTextLength { get; set; }

        [XmlIgnore]
        public bool MaxTextLengthSpecified { get; set; }

        [XmlAttribute]
        public bool IsUserReadable { get; set; }

        [XmlAttribute]
        public bool IsUserWritable { get; set; }

        [XmlAttribute]
        public bool DoNotPersist { get; set; }

        [XmlIgnore]
        public bool DoNotPersistSpecified { get; set; }

        [XmlAttribute]
        public string PhysicalQuantitySymbol { get; set; }
    }
}
