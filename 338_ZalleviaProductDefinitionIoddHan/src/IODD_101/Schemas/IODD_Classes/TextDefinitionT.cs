namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="TextDefinitionT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="TextDefinitionT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class TextDefinitionT {
        
        private string idField;
        
        private string valueField;
        
        public TextDefinitionT() {
        }
        
        public TextDefinitionT(string id, string value) {
            this.idField = id;
            this.valueField = value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token", AttributeName="id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField != value)) {
                    this.idField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="value")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                if ((this.valueField != value)) {
                    this.valueField = value;
                }
            }
        }
    }
}
