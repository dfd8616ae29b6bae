namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class InstanceDefinitionInstanceIndexLinear {
        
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
}
