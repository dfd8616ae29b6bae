namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MethodInstanceInput {
        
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
}
