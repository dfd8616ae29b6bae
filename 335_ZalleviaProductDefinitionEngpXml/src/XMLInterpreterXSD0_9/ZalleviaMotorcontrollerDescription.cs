namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ZalleviaMotorcontrollerDescription {
        
        private ZalleviaMotorcontrollerDescriptionCommon commonField;
        
        private ZalleviaMotorcontrollerDescriptionFirmwareVersion[] firmwareVersionListField;
        
        public ZalleviaMotorcontrollerDescriptionCommon Common {
            get {
                return this.commonField;
            }
            set {
                this.commonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FirmwareVersion", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionFirmwareVersion[] FirmwareVersionList {
            get {
                return this.firmwareVersionListField;
            }
            set {
                this.firmwareVersionListField = value;
            }
        }
    }
}
