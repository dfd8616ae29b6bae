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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="TextRefT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="TextRefT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class TextRefT {
        
        private string textIdField;
        
        public TextRefT() {
        }
        
        public TextRefT(string TextId) {
            this.textIdField = TextId;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token", AttributeName="textId")]
        public string TextId {
            get {
                return this.textIdField;
            }
            set {
                if ((this.textIdField != value)) {
                    this.textIdField = value;
                }
            }
        }
    }
}
