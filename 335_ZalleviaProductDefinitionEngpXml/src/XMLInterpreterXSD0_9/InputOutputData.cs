namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class InputOutputData {
        
        private ArrayDefinition[] arrayDefinitionField;
        
        private uint indexNumberField;
        
        private Limitation[] limitationField;
        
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
}
