namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_11 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("DataInstance", Namespace="", IsNullable=false)]
    public partial class DataInstance {
        
        private Limitation limitationField;
        
        private InstanceDefinition instanceDefinitionField;
        
        private DataInstanceDataAccess[] dataAccessListField;
        
        private DataInstancePhysicalUnit physicalUnitField;
        
        private uint idField;
        
        private string defaultValueField;
        
        private uint toolGroupIdField;
        
        private uint arraySizeField;
        
        private bool arraySizeFieldSpecified;
        
        private uint dataStorageIdField;
        
        /// <remarks/>
        public Limitation Limitation {
            get {
                return this.limitationField;
            }
            set {
                this.limitationField = value;
            }
        }
        
        /// <remarks/>
        public InstanceDefinition InstanceDefinition {
            get {
                return this.instanceDefinitionField;
            }
            set {
                this.instanceDefinitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DataAccess", IsNullable=false)]
        public DataInstanceDataAccess[] DataAccessList {
            get {
                return this.dataAccessListField;
            }
            set {
                this.dataAccessListField = value;
            }
        }
        
        /// <remarks/>
        public DataInstancePhysicalUnit PhysicalUnit {
            get {
                return this.physicalUnitField;
            }
            set {
                this.physicalUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ToolGroupId {
            get {
                return this.toolGroupIdField;
            }
            set {
                this.toolGroupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint ArraySize {
            get {
                return this.arraySizeField;
            }
            set {
                this.arraySizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArraySizeSpecified {
            get {
                return this.arraySizeFieldSpecified;
            }
            set {
                this.arraySizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint DataStorageId {
            get {
                return this.dataStorageIdField;
            }
            set {
                this.dataStorageIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("Limitation", Namespace="", IsNullable=false)]
    public partial class Limitation {
        
        private object itemField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LimitationLimitEnumValueList {
        
        private LimitationLimitEnumValueListValidEnumValue[] validEnumValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ValidEnumValue")]
        public LimitationLimitEnumValueListValidEnumValue[] ValidEnumValue {
            get {
                return this.validEnumValueField;
            }
            set {
                this.validEnumValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LimitationLimitEnumValueListValidEnumValue {
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("AccessRightDefinition", Namespace="", IsNullable=false)]
    public partial class AccessRightDefinition {
        
        private uint idField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("ComponentDefinition", Namespace="", IsNullable=false)]
    public partial class ComponentDefinition {
        
        private uint idField;
        
        private string tokenField;
        
        private string nameField;
        
        private string baseComponentIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [XmlRootAttribute("InputOutputDataDefinition", Namespace="", IsNullable=false)]
    public partial class InputOutputDataDefinition {
        
        private uint indexNumberField;
        
        private string nameField;
        
        private string dataTypeNameField;
        
        private string descriptionField;
        
        private string physicalQuantityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint IndexNumber {
            get {
                return this.indexNumberField;
            }
            set {
                this.indexNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataTypeName {
            get {
                return this.dataTypeNameField;
            }
            set {
                this.dataTypeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LimitationLimitValueArea {
        
        private string minValueField;
        
        private string maxValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinValue {
            get {
                return this.minValueField;
            }
            set {
                this.minValueField = value;
            }
        }
        
        /// <remarks/>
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
}
