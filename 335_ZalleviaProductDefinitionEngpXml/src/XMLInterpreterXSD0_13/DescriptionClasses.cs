// The description classes of device description schema 0.13 that the interpreter of this version reads, in the XML
// serializer shape of the generated classes beside them (XSD 0.9) and of the same schema's classes in
// Zallevia.Tool.XMLHandler (076); members as this version's interpreter uses them.
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="", IsNullable=false)]
    public partial class ArrayDefinition
    {
        [XmlElement("Array", typeof(ArrayDefinitionArray))]
        [XmlElement("ArraySizeBinding", typeof(ArrayDefinitionArraySizeBinding))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ArrayDefinitionArray
    {
        [XmlAttribute()]
        public uint Size { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ArrayDefinitionArraySizeBinding
    {
        [XmlAttribute()]
        public string DataName { get; set; }

        [XmlText()]
        public string Value { get; set; }
    }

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

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class ComponentDefinition
    {
        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class DataInstance
    {
        public Limitation Limitation { get; set; }

        public InstanceDefinition InstanceDefinition { get; set; }

        [XmlArrayItem("DataAccess", IsNullable = false)]
        public DataInstanceDataAccess[] DataAccessList { get; set; }

        public DataInstancePhysicalUnit PhysicalUnit { get; set; }

        [XmlArrayItem("ExternalMapping", IsNullable = false)]
        public DataInstanceExternalMapping[] ExternalMappings { get; set; }

        public DataInstanceSafety Safety { get; set; }

        [XmlAttribute]
        public uint Id { get; set; }

        [XmlAttribute]
        public string DefaultValue { get; set; }

        [XmlAttribute]
        public uint ToolGroupId { get; set; }

        [XmlAttribute]
        public uint ArraySize { get; set; }

        [XmlIgnore]
        public bool ArraySizeSpecified { get; set; }

        [XmlAttribute]
        public uint DataStorageId { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class DataInstanceDataAccess
    {
        [XmlAttribute]
        public uint RoleId { get; set; }

        [XmlAttribute]
        public uint DataRightId { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class DataInstanceExternalMapping
    {
        [XmlElement("Mapping")]
        public DataInstanceExternalMappingMapping[] MappingList { get; set; }

        [XmlAttribute]
        public string ExternalSourceName { get; set; }

        [XmlAttribute]
        public string ExternalIdStringFormat { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class DataInstanceExternalMappingMapping
    {
        [XmlAttribute]
        public uint InstanceNumber { get; set; }

        [XmlAttribute]
        public uint ArrayIndex { get; set; }

        [XmlAttribute]
        public uint ExternalId { get; set; }

        [XmlAttribute]
        public uint ExternalSubId { get; set; }

        [XmlAttribute]
        public string ExternalSimpleDataType { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class DataInstancePhysicalUnit
    {
        public DataInstancePhysicalUnitAlternativePhysicalUnitList AlternativePhysicalUnitList { get; set; }

        [XmlAttribute]
        public string PhysicalUnitSymbol { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class DataInstancePhysicalUnitAlternativePhysicalUnitList
    {
        [XmlElement("AlternativePhysicalUnit")]
        public DataInstancePhysicalUnitAlternativePhysicalUnitListAlternativePhysicalUnit[] AlternativePhysicalUnit { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class DataInstancePhysicalUnitAlternativePhysicalUnitListAlternativePhysicalUnit
    {
        [XmlAttribute()]
        public string PhysicalUnitSymbol { get; set; }

        [XmlAttribute()]
        public string DefaultValue { get; set; }

        [XmlAttribute()]
        public string MinValue { get; set; }

        [XmlAttribute()]
        public string MaxValue { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class DataInstanceSafety
    {
        [XmlAttribute]
        public uint CrcOfSafetyGroup { get; set; }

        [XmlIgnore]
        public bool CrcOfSafetyGroupSpecified { get; set; }

        [XmlAttribute]
        public uint MemberOfSafetyGroup { get; set; }

        [XmlIgnore]
        public bool MemberOfSafetyGroupSpecified { get; set; }
    }

    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="", IsNullable=false)]
    public partial class DiagnosisInstance
    {
        public InstanceDefinition InstanceDefinition { get; set; }

        [XmlAttribute()]
        public uint Id { get; set; }

        [XmlAttribute()]
        public uint ToolGroupId { get; set; }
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
    public partial class InputOutputData
    {
        [XmlElement("DefaultValue", typeof(InputOutputDataDefaultValue))]
        [XmlElement("DefaultValueAddress", typeof(InputOutputDataDefaultValueAddress))]
        public object[] Items { get; set; }

        [XmlElement("ArrayDefinition")]
        public ArrayDefinition[] ArrayDefinition { get; set; }

        [XmlElement("Limitation")]
        public Limitation[] Limitation { get; set; }

        [XmlAttribute()]
        public uint IndexNumber { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class InputOutputDataDefaultValue
    {
        [XmlAttribute]
        public string Value { get; set; }

        public InputOutputDataDefaultValuePhysicalUnit PhysicalUnit { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class InputOutputDataDefaultValueAddress
    {
        [XmlAttribute]
        public uint Axis { get; set; }

        [XmlAttribute]
        public uint DataId { get; set; }

        [XmlAttribute]
        public uint InstanceNumber { get; set; }

        [XmlAttribute]
        public uint ArrayIndex { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class InputOutputDataDefaultValuePhysicalUnit
    {
        public DataInstancePhysicalUnitAlternativePhysicalUnitList AlternativePhysicalUnitList { get; set; }

        [XmlAttribute]
        public string PhysicalUnitSymbol { get; set; }
    }

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public partial class InputOutputDataDefinition
    {
        [XmlAttribute()]
        public uint IndexNumber { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute()]
        public string DataTypeName { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlAttribute]
        public string PhysicalQuantity { get; set; }
    }

    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="", IsNullable=false)]
    public partial class InstanceDefinition
    {
        [XmlElement("InstanceIndexLinear", typeof(InstanceDefinitionInstanceIndexLinear))]
        [XmlElement("InstanceIndexSelective", typeof(InstanceDefinitionInstanceIndexSelective))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class InstanceDefinitionInstanceIndexLinear
    {
        [XmlAttribute()]
        public uint FirstIndex { get; set; }

        [XmlIgnore]
        public bool FirstIndexSpecified { get; set; }

        [XmlAttribute]
        public uint NumberOfInstances { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class InstanceDefinitionInstanceIndexSelective
    {
        [XmlElement("ValidIndex")]
        public InstanceDefinitionInstanceIndexSelectiveValidIndex[] ValidIndex { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class InstanceDefinitionInstanceIndexSelectiveValidIndex
    {
        [XmlAttribute()]
        public uint Index { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class Limitation
    {
        [XmlElement("LimitEnumValueList", typeof(LimitationLimitEnumValueList))]
        [XmlElement("LimitValueArea", typeof(LimitationLimitValueArea))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class LimitationLimitEnumValueList
    {
        [XmlElement("ValidEnumValue")]
        public LimitationLimitEnumValueListValidEnumValue[] ValidEnumValue { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class LimitationLimitEnumValueListValidEnumValue
    {
        [XmlAttribute()]
        public string Name { get; set; }

        [XmlText()]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class LimitationLimitValueArea
    {
        [XmlAttribute]
        public string MinValue { get; set; }

        [XmlAttribute]
        public string MaxValue { get; set; }
    }

    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="", IsNullable=false)]
    public partial class MethodInstance
    {
        public MethodInstanceInput Input { get; set; }

        public MethodInstanceOutput Output { get; set; }

        public InstanceDefinition InstanceDefinition { get; set; }

        [XmlArrayItem("MethodAccess", IsNullable=false)]
        public MethodInstanceMethodAccess[] MethodAccessList { get; set; }

        [XmlAttribute()]
        public uint Id { get; set; }

        [XmlAttribute()]
        public uint ToolGroupId { get; set; }

        [XmlAttribute()]
        public bool BlockTransferPossible { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class MethodInstanceInput
    {
        [XmlElement("InputOutputData")]
        public InputOutputData[] InputOutputData { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class MethodInstanceMethodAccess
    {
        [XmlAttribute()]
        public string RoleId { get; set; }

        [XmlAttribute()]
        public string MethodRightId { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class MethodInstanceOutput
    {
        [XmlElement("InputOutputData")]
        public InputOutputData[] InputOutputData { get; set; }
    }

    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="", IsNullable=false)]
    public partial class MethodList
    {
        [XmlElement("MethodInstance")]
        public MethodInstance[] MethodInstance { get; set; }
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
    public partial class TopologyNodeDiagnosisList
    {
        [XmlElement("DiagnosisInstance")]
        public DiagnosisInstance[] DiagnosisInstance { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class TopologyNodeMethodList
    {
        [XmlElement("MethodInstance")]
        public MethodInstance[] MethodInstance { get; set; }
    }

    [XmlType(AnonymousType=true)]
    [XmlRoot(Namespace="", IsNullable=false)]
    public partial class ZalleviaMotorcontrollerDescription
    {
        public ZalleviaMotorcontrollerDescriptionCommon Common { get; set; }

        [XmlArrayItem("FirmwareVersion", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] FirmwareVersionList { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommon
    {
        public ZalleviaMotorcontrollerDescriptionCommonExternalSourceList ExternalSourceList { get; set; }

        [XmlArrayItem("ToolGroupDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] ToolGroupList { get; set; }

        [XmlArrayItem("DataTypeDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] DataTypeList { get; set; }

        [XmlArrayItem("MethodTypeDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] MethodTypeList { get; set; }

        [XmlArrayItem("RoleDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] RoleList { get; set; }

        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList AccessRightList { get; set; }

        [XmlArrayItem("PhysicalQuantityDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] PhysicalQuantityList { get; set; }

        [XmlArrayItem("DataStorageDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] DataStorageList { get; set; }

        [XmlArrayItem("ReInitGroupDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] ReInitGroupList { get; set; }

        [XmlArrayItem("ComponentDefinition", IsNullable=false)]
        public ComponentDefinition[] ComponentList { get; set; }

        [XmlArrayItem("DataDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] DataList { get; set; }

        [XmlArrayItem("MethodDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] MethodList { get; set; }

        [XmlArrayItem("DiagnosisDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] DiagnosisList { get; set; }

        [XmlArrayItem("AssociationDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] AssociationList { get; set; }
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
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinitionConfigurationForExternalSourcelList ConfigurationForExternalSourcelList { get; set; }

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

        [XmlAttribute]
        public uint DataIdOfActiveData { get; set; }

        [XmlIgnore]
        public bool DataIdOfActiveDataSpecified { get; set; }

        public ZalleviaMotorcontrollerDescriptionCommonDataDefinitionBitMaskList BitMaskList { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataDefinitionBitMaskList
    {
        [XmlElement("BitMask")]
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinitionBitMaskListBitMask[] BitMask { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataDefinitionBitMaskListBitMask
    {
        [XmlAttribute]
        public uint BitOffset { get; set; }

        [XmlAttribute]
        public uint BitCount { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Description { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataDefinitionConfigurationForExternalSourcelList
    {
        [XmlElement("ConfigurationForExternalSource")]
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinitionConfigurationForExternalSourcelListConfigurationForExternalSource[] ConfigurationForExternalSource { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataDefinitionConfigurationForExternalSourcelListConfigurationForExternalSource
    {
        [XmlAttribute()]
        public string ExternalSourceName { get; set; }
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
        [XmlArray("ExternalMappings")]
        [XmlArrayItem("ExternalMapping", IsNullable = false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeExternalMapping[] ExternalMappings { get; set; }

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
    public partial class ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinitionSimpleTypeExternalMapping
    {
        [XmlAttribute]
        public string ExternalSourceName { get; set; }

        [XmlAttribute]
        public string ExternalDataTypeName { get; set; }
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

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonExternalSourceList
    {
        [XmlElement("ExternalSource")]
        public ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource[] ExternalSource { get; set; }
    }

    [XmlType(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonExternalSourceListExternalSource
    {
        [XmlAttribute()]
        public string Name { get; set; }

        [XmlAttribute()]
        public string ExternalIdStringFormat { get; set; }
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
    public partial class ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition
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
}
