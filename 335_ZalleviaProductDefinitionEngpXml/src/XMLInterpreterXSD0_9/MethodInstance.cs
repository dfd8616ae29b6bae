namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MethodInstance {
        
        private bool blockTransferPossibleField;
        
        private uint fhppGroupIdField;
        
        private uint idField;
        
        private MethodInstanceInput inputField;
        
        private InstanceDefinition instanceDefinitionField;
        
        private MethodInstanceMethodAccess[] methodAccessListField;
        
        private MethodInstanceOutput outputField;
        
        private uint toolGroupIdField;
        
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
        public uint FhppGroupId {
            get {
                return this.fhppGroupIdField;
            }
            set {
                this.fhppGroupIdField = value;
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
}
