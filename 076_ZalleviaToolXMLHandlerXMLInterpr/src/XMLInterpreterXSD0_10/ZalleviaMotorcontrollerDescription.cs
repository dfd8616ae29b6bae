using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10
{
    // Dieser Quellcode wurde automatisch generiert von xsd, Version=2.0.50727.1432.


    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ComponentDefinition {
        
        private uint idField;
        
        private string tokenField;
        
        private string nameField;
        
        private string baseComponentIdField;
        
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
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaseComponentId {
            get {
                return this.baseComponentIdField;
            }
            set {
                this.baseComponentIdField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class InputOutputDataDefinition {
        
        private uint indexNumberField;
        
        private string nameField;
        
        private string dataTypeNameField;
        
        private string descriptionField;
        
        private string physicalQuantityField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint IndexNumber {
            get {
                return this.indexNumberField;
            }
            set {
                this.indexNumberField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataTypeName {
            get {
                return this.dataTypeNameField;
            }
            set {
                this.dataTypeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhysicalQuantity {
            get {
                return this.physicalQuantityField;
            }
            set {
                this.physicalQuantityField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LimitationLimitValueArea {
        
        private string minValueField;
        
        private string maxValueField;
        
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
    public partial class InstanceDefinitionInstanceIndexLinear {
        
        private uint firstIndexField;
        
        private bool firstIndexFieldSpecified;
        
        private uint numberOfInstancesField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint FirstIndex {
            get {
                return this.firstIndexField;
            }
            set {
                this.firstIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstIndexSpecified {
            get {
                return this.firstIndexFieldSpecified;
            }
            set {
                this.firstIndexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint NumberOfInstances {
            get {
                return this.numberOfInstancesField;
            }
            set {
                this.numberOfInstancesField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InstanceDefinitionInstanceIndexSelective {
        
        private InstanceDefinitionInstanceIndexSelectiveValidIndex[] validIndexField;
        
        [System.Xml.Serialization.XmlElementAttribute("ValidIndex")]
        public InstanceDefinitionInstanceIndexSelectiveValidIndex[] ValidIndex {
            get {
                return this.validIndexField;
            }
            set {
                this.validIndexField = value;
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
    public partial class DataInstanceDataAccess {
        
        private uint roleIdField;
        
        private uint dataRightIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint RoleId {
            get {
                return this.roleIdField;
            }
            set {
                this.roleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint DataRightId {
            get {
                return this.dataRightIdField;
            }
            set {
                this.dataRightIdField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DataInstancePhysicalUnit {
        
        private DataInstancePhysicalUnitAlternativePhysicalUnitList alternativePhysicalUnitListField;
        
        private string physicalUnitSymbolField;
        
        public DataInstancePhysicalUnitAlternativePhysicalUnitList AlternativePhysicalUnitList {
            get {
                return this.alternativePhysicalUnitListField;
            }
            set {
                this.alternativePhysicalUnitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhysicalUnitSymbol {
            get {
                return this.physicalUnitSymbolField;
            }
            set {
                this.physicalUnitSymbolField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DataInstancePhysicalUnitAlternativePhysicalUnitList {
        
        private DataInstancePhysicalUnitAlternativePhysicalUnitListAlternativePhysicalUnit[] alternativePhysicalUnitField;
        
        [System.Xml.Serialization.XmlElementAttribute("AlternativePhysicalUnit")]
        public DataInstancePhysicalUnitAlternativePhysicalUnitListAlternativePhysicalUnit[] AlternativePhysicalUnit {
            get {
                return this.alternativePhysicalUnitField;
            }
            set {
                this.alternativePhysicalUnitField = value;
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
}
