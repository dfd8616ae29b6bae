namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Limitation {
        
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
}
