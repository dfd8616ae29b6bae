// The description classes of device description schema 0.9 that the interpreter of this version reads, in the XML
// serializer shape of the generated classes beside them (XSD 0.9) and of the same schema's classes in
// Zallevia.Tool.XMLHandler (076); members as this version's interpreter uses them.
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    [XmlType(AnonymousType = true)]
    public partial class AssociationNode
    {
        [XmlElement("AssociationNode")]
        public AssociationNode[] AssociationNode1 { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="", IsNullable=false)]
    public partial class DiagnosisList
    {
        [XmlElement("DiagnosisInstance")]
        public DiagnosisInstance[] DiagnosisInstance { get; set; }
    }

    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="", IsNullable=false)]
    public partial class MethodList
    {
        [XmlElement("MethodInstance")]
        public MethodInstance[] MethodInstance { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonAccessRightList
    {

    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition
    {
        [XmlElement("AssociationNode")]
        public AssociationNode[] AssociationNode { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string AssociationName { get; set; }
    }

    [XmlType(AnonymousType=true)]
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
    public partial class ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition
    {
        [XmlAttribute]
        public string Description { get; set; }

        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinitionArgumentList ArgumentList { get; set; }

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
    public partial class ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinitionArgumentList
    {
        [XmlElement("InputOutputDataDefinition")]
        public InputOutputDataDefinition[] InputOutputDataDefinition { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonMethodDefinition
    {
        [XmlAttribute]
        public string Description { get; set; }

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
    public partial class ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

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
    public partial class ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition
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
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersion
    {
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDevice SupportedDevice { get; set; }

        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopology Topology { get; set; }

        [XmlAttribute]
        public string VersionNumber { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDevice
    {
        [XmlAttribute()]
        public string DeviceName { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopology
    {
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNode SystemNode { get; set; }

        [XmlArrayItem("AxisNode", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNode[] AxisNodeList { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNode
    {
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList DataList { get; set; }

        public MethodList MethodList { get; set; }

        public DiagnosisList DiagnosisList { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList
    {
        [XmlElement("DataInstance")]
        public DataInstance[] DataInstance { get; set; }
    }
}
