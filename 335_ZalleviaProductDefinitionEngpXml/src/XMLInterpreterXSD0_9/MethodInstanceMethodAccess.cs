namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MethodInstanceMethodAccess {
        
        private string methodRightIdField;
        
        private string roleIdField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RoleId {
            get {
                return this.roleIdField;
            }
            set {
                this.roleIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MethodRightId {
            get {
                return this.methodRightIdField;
            }
            set {
                this.methodRightIdField = value;
            }
        }
    }
}
