using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9
{
    // Description classes of this schema version in the shape the readers use (same layout as the XSD 0.10 classes).

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class InstanceDefinition {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("InstanceIndexLinear", typeof(InstanceDefinitionInstanceIndexLinear))]
        [System.Xml.Serialization.XmlElementAttribute("InstanceIndexSelective", typeof(InstanceDefinitionInstanceIndexSelective))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InstanceDefinitionInstanceIndexSelectiveValidIndex {
        
        private uint indexField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DataInstancePhysicalUnitAlternativePhysicalUnitListAlternativePhysicalUnit {
        
        private string physicalUnitSymbolField;
        
        private string defaultValueField;
        
        private string minValueField;
        
        private string maxValueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhysicalUnitSymbol {
            get {
                return this.physicalUnitSymbolField;
            }
            set {
                this.physicalUnitSymbolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class MethodInstance {
        
        private MethodInstanceInput inputField;
        
        private MethodInstanceOutput outputField;
        
        private InstanceDefinition instanceDefinitionField;
        
        private MethodInstanceMethodAccess[] methodAccessListField;
        
        private uint idField;
        
        private uint toolGroupIdField;
        
        private bool blockTransferPossibleField;
        
        public MethodInstanceInput Input {
            get {
                return this.inputField;
            }
            set {
                this.inputField = value;
            }
        }
        
        public MethodInstanceOutput Output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
        
        public InstanceDefinition InstanceDefinition {
            get {
                return this.instanceDefinitionField;
            }
            set {
                this.instanceDefinitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("MethodAccess", IsNullable=false)]
        public MethodInstanceMethodAccess[] MethodAccessList {
            get {
                return this.methodAccessListField;
            }
            set {
                this.methodAccessListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ToolGroupId {
            get {
                return this.toolGroupIdField;
            }
            set {
                this.toolGroupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BlockTransferPossible {
            get {
                return this.blockTransferPossibleField;
            }
            set {
                this.blockTransferPossibleField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MethodInstanceInput {
        
        private InputOutputData[] inputOutputDataField;
        
        [System.Xml.Serialization.XmlElementAttribute("InputOutputData")]
        public InputOutputData[] InputOutputData {
            get {
                return this.inputOutputDataField;
            }
            set {
                this.inputOutputDataField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class InputOutputData {

        [System.Xml.Serialization.XmlElementAttribute("DefaultValue", typeof(InputOutputDataDefaultValue))]
        [System.Xml.Serialization.XmlElementAttribute("DefaultValueAddress", typeof(InputOutputDataDefaultValueAddress))]
        public object[] Items { get; set; }

        
        private ArrayDefinition[] arrayDefinitionField;
        
        private Limitation[] limitationField;
        
        private uint indexNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute("ArrayDefinition")]
        public ArrayDefinition[] ArrayDefinition {
            get {
                return this.arrayDefinitionField;
            }
            set {
                this.arrayDefinitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Limitation")]
        public Limitation[] Limitation {
            get {
                return this.limitationField;
            }
            set {
                this.limitationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint IndexNumber {
            get {
                return this.indexNumberField;
            }
            set {
                this.indexNumberField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ArrayDefinition {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Array", typeof(ArrayDefinitionArray))]
        [System.Xml.Serialization.XmlElementAttribute("ArraySizeBinding", typeof(ArrayDefinitionArraySizeBinding))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayDefinitionArray {
        
        private uint sizeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ArrayDefinitionArraySizeBinding {
        
        private string dataNameField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataName {
            get {
                return this.dataNameField;
            }
            set {
                this.dataNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MethodInstanceOutput {
        
        private InputOutputData[] inputOutputDataField;
        
        [System.Xml.Serialization.XmlElementAttribute("InputOutputData")]
        public InputOutputData[] InputOutputData {
            get {
                return this.inputOutputDataField;
            }
            set {
                this.inputOutputDataField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MethodInstanceMethodAccess {
        
        private string roleIdField;
        
        private string methodRightIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RoleId {
            get {
                return this.roleIdField;
            }
            set {
                this.roleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MethodRightId {
            get {
                return this.methodRightIdField;
            }
            set {
                this.methodRightIdField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DiagnosisInstance {
        
        private InstanceDefinition instanceDefinitionField;
        
        private uint idField;
        
        private uint toolGroupIdField;
        
        public InstanceDefinition InstanceDefinition {
            get {
                return this.instanceDefinitionField;
            }
            set {
                this.instanceDefinitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ToolGroupId {
            get {
                return this.toolGroupIdField;
            }
            set {
                this.toolGroupIdField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ZalleviaMotorcontrollerDescription {
        
        private ZalleviaMotorcontrollerDescriptionCommon commonField;
        
        private ZalleviaMotorcontrollerDescriptionFirmwareVersion[] firmwareVersionListField;
        
        public ZalleviaMotorcontrollerDescriptionCommon Common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FirmwareVersion", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] FirmwareVersionList {
            get {
                return this.firmwareVersionListField;
            }
            set {
                this.firmwareVersionListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommon {
        
        private ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] toolGroupListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] dataTypeListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] methodTypeListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] roleListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonAccessRightList accessRightListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] physicalQuantityListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] dataStorageListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] reInitGroupListField;
        
        private ComponentDefinition[] componentListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] dataListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] methodListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] diagnosisListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] associationListField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ToolGroupDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] ToolGroupList {
            get {
                return this.toolGroupListField;
            }
            set {
                this.toolGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DataTypeDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] DataTypeList {
            get {
                return this.dataTypeListField;
            }
            set {
                this.dataTypeListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("MethodTypeDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] MethodTypeList {
            get {
                return this.methodTypeListField;
            }
            set {
                this.methodTypeListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("RoleDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] RoleList {
            get {
                return this.roleListField;
            }
            set {
                this.roleListField = value;
            }
        }
        
        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList AccessRightList {
            get {
                return this.accessRightListField;
            }
            set {
                this.accessRightListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PhysicalQuantityDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] PhysicalQuantityList {
            get {
                return this.physicalQuantityListField;
            }
            set {
                this.physicalQuantityListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DataStorageDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] DataStorageList {
            get {
                return this.dataStorageListField;
            }
            set {
                this.dataStorageListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ReInitGroupDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] ReInitGroupList {
            get {
                return this.reInitGroupListField;
            }
            set {
                this.reInitGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ComponentDefinition", IsNullable=false)]
        public ComponentDefinition[] ComponentList {
            get {
                return this.componentListField;
            }
            set {
                this.componentListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DataDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] DataList {
            get {
                return this.dataListField;
            }
            set {
                this.dataListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("MethodDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] MethodList {
            get {
                return this.methodListField;
            }
            set {
                this.methodListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DiagnosisDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] DiagnosisList {
            get {
                return this.diagnosisListField;
            }
            set {
                this.diagnosisListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AssociationDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] AssociationList {
            get {
                return this.associationListField;
            }
            set {
                this.associationListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Limitation {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("LimitEnumValueList", typeof(LimitationLimitEnumValueList))]
        [System.Xml.Serialization.XmlElementAttribute("LimitValueArea", typeof(LimitationLimitValueArea))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LimitationLimitEnumValueListValidEnumValue {
        
        private string nameField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class AccessRightDefinition {
        
        private uint idField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <summary>
    /// One association of the device file: its id, name and tree of key/value nodes.
    /// </summary>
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

        [XmlAttribute]
        public uint DataIdOfActiveData { get; set; }

        [XmlIgnore]
        public bool DataIdOfActiveDataSpecified { get; set; }

        public ZalleviaMotorcontrollerDescriptionCommonDataDefinitionBitMaskList BitMaskList { get; set; }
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
    public partial class ZalleviaMotorcontrollerDescriptionFirmwareVersion
    {
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDevice SupportedDevice { get; set; }

        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopology Topology { get; set; }

        [XmlAttribute]
        public string VersionNumber { get; set; }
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

    [XmlType(AnonymousType = true)]
    public partial class ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinitionArgumentList
    {
        [XmlElement("InputOutputDataDefinition")]
        public InputOutputDataDefinition[] InputOutputDataDefinition { get; set; }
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
    public partial class InputOutputDataDefaultValue
    {
        public DataInstancePhysicalUnit PhysicalUnit { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DataInstance
    {
        private Limitation limitationField;

        private InstanceDefinition instanceDefinitionField;

        private DataInstanceDataAccess[] dataAccessListField;

        private DataInstancePhysicalUnit physicalUnitField;

        private DataInstanceExternalMapping[] externalMappingsField;

        private DataInstanceSafety safetyField;

        private uint idField;

        private string defaultValueField;

        private uint toolGroupIdField;

        private uint arraySizeField;

        private bool arraySizeFieldSpecified;

        private uint dataStorageIdField;

        public Limitation Limitation
        {
            get
            {
                return this.limitationField;
            }
            set
            {
                this.limitationField = value;
            }
        }

        public InstanceDefinition InstanceDefinition
        {
            get
            {
                return this.instanceDefinitionField;
            }
            set
            {
                this.instanceDefinitionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("DataAccess", IsNullable = false)]
        public DataInstanceDataAccess[] DataAccessList
        {
            get
            {
                return this.dataAccessListField;
            }
            set
            {
                this.dataAccessListField = value;
            }
        }

        public DataInstancePhysicalUnit PhysicalUnit
        {
            get
            {
                return this.physicalUnitField;
            }
            set
            {
                this.physicalUnitField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ExternalMapping", IsNullable = false)]
        public DataInstanceExternalMapping[] ExternalMappings
        {
            get
            {
                return this.externalMappingsField;
            }
            set
            {
                this.externalMappingsField = value;
            }
        }

        public DataInstanceSafety Safety
        {
            get
            {
                return this.safetyField;
            }
            set
            {
                this.safetyField = value;
            }
        }

        [XmlAttribute]
        public uint Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlAttribute]
        public string DefaultValue
        {
            get
            {
                return this.defaultValueField;
            }
            set
            {
                this.defaultValueField = value;
            }
        }

        [XmlAttribute]
        public uint ToolGroupId
        {
            get
            {
                return this.toolGroupIdField;
            }
            set
            {
                this.toolGroupIdField = value;
            }
        }

        [XmlAttribute]
        public uint ArraySize
        {
            get
            {
                return this.arraySizeField;
            }
            set
            {
                this.arraySizeField = value;
            }
        }

        [XmlIgnore]
        public bool ArraySizeSpecified
        {
            get
            {
                return this.arraySizeFieldSpecified;
            }
            set
            {
                this.arraySizeFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public uint DataStorageId
        {
            get
            {
                return this.dataStorageIdField;
            }
            set
            {
                this.dataStorageIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ComponentDefinition
    {

        private uint idField;

        private string tokenField;

        private string nameField;

        private string baseComponentIdField;

        [XmlAttribute]
        public uint Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlAttribute]
        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttribute]
        public string BaseComponentId
        {
            get
            {
                return this.baseComponentIdField;
            }
            set
            {
                this.baseComponentIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class InputOutputDataDefinition
    {
        private uint indexNumberField;

        private string nameField;

        private string dataTypeNameField;

        private string descriptionField;

        private string physicalQuantityField;

        [XmlAttribute()]
        public uint IndexNumber
        {
            get
            {
                return this.indexNumberField;
            }
            set
            {
                this.indexNumberField = value;
            }
        }

        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttribute()]
        public string DataTypeName
        {
            get
            {
                return this.dataTypeNameField;
            }
            set
            {
                this.dataTypeNameField = value;
            }
        }

        [XmlAttribute]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        public string PhysicalQuantity
        {
            get
            {
                return this.physicalQuantityField;
            }
            set
            {
                this.physicalQuantityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DataInstanceDataAccess
    {
        private uint roleIdField;

        private uint dataRightIdField;

        [XmlAttribute]
        public uint RoleId
        {
            get
            {
                return this.roleIdField;
            }
            set
            {
                this.roleIdField = value;
            }
        }

        [XmlAttribute]
        public uint DataRightId
        {
            get
            {
                return this.dataRightIdField;
            }
            set
            {
                this.dataRightIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DataInstancePhysicalUnit
    {

        private DataInstancePhysicalUnitAlternativePhysicalUnitList alternativePhysicalUnitListField;

        private string physicalUnitSymbolField;

        public DataInstancePhysicalUnitAlternativePhysicalUnitList AlternativePhysicalUnitList
        {
            get
            {
                return this.alternativePhysicalUnitListField;
            }
            set
            {
                this.alternativePhysicalUnitListField = value;
            }
        }

        [XmlAttribute]
        public string PhysicalUnitSymbol
        {
            get
            {
                return this.physicalUnitSymbolField;
            }
            set
            {
                this.physicalUnitSymbolField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DataInstancePhysicalUnitAlternativePhysicalUnitList
    {

        private DataInstancePhysicalUnitAlternativePhysicalUnitListAlternativePhysicalUnit[] alternativePhysicalUnitField;

        [XmlElement("AlternativePhysicalUnit")]
        public DataInstancePhysicalUnitAlternativePhysicalUnitListAlternativePhysicalUnit[] AlternativePhysicalUnit
        {
            get
            {
                return this.alternativePhysicalUnitField;
            }
            set
            {
                this.alternativePhysicalUnitField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class InstanceDefinitionInstanceIndexLinear
    {

        private uint firstIndexField;

        private bool firstIndexFieldSpecified;

        private uint numberOfInstancesField;

        [XmlAttribute()]
        public uint FirstIndex
        {
            get
            {
                return this.firstIndexField;
            }
            set
            {
                this.firstIndexField = value;
            }
        }

        [XmlIgnore]
        public bool FirstIndexSpecified
        {
            get
            {
                return this.firstIndexFieldSpecified;
            }
            set
            {
                this.firstIndexFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public uint NumberOfInstances
        {
            get
            {
                return this.numberOfInstancesField;
            }
            set
            {
                this.numberOfInstancesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class InstanceDefinitionInstanceIndexSelective
    {

        private InstanceDefinitionInstanceIndexSelectiveValidIndex[] validIndexField;

        [XmlElement("ValidIndex")]
        public InstanceDefinitionInstanceIndexSelectiveValidIndex[] ValidIndex
        {
            get
            {
                return this.validIndexField;
            }
            set
            {
                this.validIndexField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class LimitationLimitEnumValueList
    {

        private LimitationLimitEnumValueListValidEnumValue[] validEnumValueField;

        [XmlElement("ValidEnumValue")]
        public LimitationLimitEnumValueListValidEnumValue[] ValidEnumValue
        {
            get
            {
                return this.validEnumValueField;
            }
            set
            {
                this.validEnumValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class LimitationLimitValueArea
    {

        private string minValueField;

        private string maxValueField;

        [XmlAttribute]
        public string MinValue
        {
            get
            {
                return this.minValueField;
            }
            set
            {
                this.minValueField = value;
            }
        }

        [XmlAttribute]
        public string MaxValue
        {
            get
            {
                return this.maxValueField;
            }
            set
            {
                this.maxValueField = value;
            }
        }
    }
}
