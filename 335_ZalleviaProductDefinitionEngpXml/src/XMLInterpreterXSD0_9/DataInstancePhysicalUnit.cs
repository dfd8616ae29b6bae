namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataInstancePhysicalUnit {
        
        private DataInstancePhysicalUnitAlternativePhysicalUnitList alternativePhysicalUnitListField;
        
        private string physicalUnitSymbolField;
        
        public DataInstancePhysicalUnitAlternativePhysicalUnitList AlternativePhysicalUnitList {
            get {
                return this.alternativePhysicalUnitListField;
            }
            set {
                this.alternativePhysicalUnitListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhysicalUnitSymbol {
            get {
                return this.physicalUnitSymbolField;
            }
            set {
                this.physicalUnitSymbolField = value;
            }
        }
    }
}
