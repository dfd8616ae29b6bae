using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10
{
    // Description classes of XSD 0.10 that the readers use (XmlSerializer shape of the schema's AssociationList and
    // DataList entries).

    /// <summary>
    /// One association of the device file: its id, name and tree of key/value nodes.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition
    {
        [XmlElement("AssociationNode")]
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinitionAssociationNode[] AssociationNode { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string AssociationName { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonAssociationDefinitionAssociationNode
    {
        [XmlElement("AssociationNode")]
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinitionAssociationNode[] AssociationNode1 { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }

    /// <summary>
    /// One parameter (data item) of the device file as the association readers see it.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlAttribute]
        public string DataTypeName { get; set; }

        [XmlAttribute]
        public string PhysicalQuantitySymbol { get; set; }

        [XmlAttribute]
        public uint ComponentId { get; set; }

        [XmlAttribute]
        public bool IsReadable { get; set; }

        [XmlAttribute]
        public bool IsWriteable { get; set; }

        [XmlAttribute]
        public string ReInitGroupName { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonRoleDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition
    {
        [XmlElement("SimpleType", typeof(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType))]
        [XmlElement("UnionType", typeof(ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType))]
        public object Item { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleType
    {
        [XmlArray("EnumValueList")]
        [XmlArrayItem("EnumValue", IsNullable = false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeEnumValue[] EnumValueList { get; set; }

        [XmlAttribute]
        public uint ByteSize { get; set; }

        [XmlAttribute]
        public bool ValueSigned { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeEnumValue
    {
        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionType
    {
        [XmlArray("UnionDataTypes")]
        [XmlArrayItem("UnionDataType", IsNullable = false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionTypeUnionDataType[] UnionDataTypes { get; set; }

        [XmlAttribute]
        public string DefaultUnionDataTypeName { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionUnionTypeUnionDataType
    {
        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition
    {
        [XmlElement("PhysicalUnitDefinition")]
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinitionPhysicalUnitDefinition[] PhysicalUnitDefinition { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Symbol { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinitionPhysicalUnitDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Symbol { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonAccessRightList
    {

    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonMethodDefinition
    {
        [XmlArray("InputDefinitionList")]
        [XmlArrayItem("InputOutputDataDefinition", IsNullable = false)]
        public InputOutputDataDefinition[] InputDefinitionList { get; set; }

        [XmlArray("OutputDefinitionList")]
        [XmlArrayItem("InputOutputDataDefinition", IsNullable = false)]
        public InputOutputDataDefinition[] OutputDefinitionList { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public uint ComponentId { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition
    {
        [XmlAttribute]
        public uint DataIdDiagLogSettings { get; set; }

        [XmlAttribute]
        public uint DataIdErrorReaction { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public uint ComponentId { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersion
    {
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDevice SupportedDevice { get; set; }

        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopology Topology { get; set; }

        [XmlAttribute]
        public string VersionNumber { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDevice
    {
        [XmlAttribute]
        public string DeviceName { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopology
    {
        public TopologyNode SystemNode { get; set; }

        [XmlArray("AxisNodeList")]
        [XmlArrayItem("AxisNode", IsNullable = false)]
        public TopologyNode[] AxisNodeList { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class TopologyNode
    {
        public TopologyNodeDataList DataList { get; set; }

        public TopologyNodeMethodList MethodList { get; set; }

        public TopologyNodeDiagnosisList DiagnosisList { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class TopologyNodeDataList
    {
        [XmlElement("DataInstance")]
        public DataInstance[] DataInstance { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class TopologyNodeMethodList
    {
        [XmlElement("MethodInstance")]
        public MethodInstance[] MethodInstance { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class TopologyNodeDiagnosisList
    {
        [XmlElement("DiagnosisInstance")]
        public DiagnosisInstance[] DiagnosisInstance { get; set; }
    }
}
