namespace Zallevia.DeviceEditorCPX {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true, ElementName="ConnectorGroupType")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorGroupType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorGroupType {
        
        private ConnectorType[] itemsField;
        
        public ConnectorGroupType() {
        }
        
        public ConnectorGroupType(ConnectorType[] items) {
            this.itemsField = items;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Connector", Order=0)]
        public ConnectorType[] Items {
            get {
                return this.itemsField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Items");
                }
                if ((this.itemsField != value)) {
                    this.itemsField = value;
                }
            }
        }
    }
}
