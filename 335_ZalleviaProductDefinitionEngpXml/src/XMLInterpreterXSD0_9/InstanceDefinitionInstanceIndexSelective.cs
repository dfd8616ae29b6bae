namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class InstanceDefinitionInstanceIndexSelective {
        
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
}
