namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataInstancePhysicalUnitAlternativePhysicalUnitList {
        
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
}
