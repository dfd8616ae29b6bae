using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10
{
    // Dieser Quellcode wurde automatisch generiert von xsd, Version=2.0.50727.1432.


    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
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
        
        public Limitation Limitation {
            get {
                return this.limitationField;
            }
            set {
                this.limitationField = value;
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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DataAccess", IsNullable=false)]
        public DataInstanceDataAccess[] DataAccessList {
            get {
                return this.dataAccessListField;
            }
            set {
                this.dataAccessListField = value;
            }
        }
        
        public DataInstancePhysicalUnit PhysicalUnit {
            get {
                return this.physicalUnitField;
            }
            set {
                this.physicalUnitField = value;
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
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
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
        public uint ArraySize {
            get {
                return this.arraySizeField;
            }
            set {
                this.arraySizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArraySizeSpecified {
            get {
                return this.arraySizeFieldSpecified;
            }
            set {
                this.arraySizeFieldSpecified = value;
            }
        }
        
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
}
