namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class LimitationLimitEnumValueList {
        
        private LimitationLimitEnumValueListValidEnumValue[] validEnumValueField;
        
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
}
