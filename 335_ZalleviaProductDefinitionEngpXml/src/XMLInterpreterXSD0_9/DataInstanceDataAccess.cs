namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class DataInstanceDataAccess {
        
        private uint dataRightIdField;
        
        private uint roleIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint RoleId {
            get {
                return this.roleIdField;
            }
            set {
                this.roleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint DataRightId {
            get {
                return this.dataRightIdField;
            }
            set {
                this.dataRightIdField = value;
            }
        }
    }
}
