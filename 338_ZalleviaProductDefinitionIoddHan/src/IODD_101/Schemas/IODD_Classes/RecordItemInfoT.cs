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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="RecordItemInfoT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="RecordItemInfoT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class RecordItemInfoT {
        
        private string defaultValueField;
        
        private byte subindexField;
        
        public RecordItemInfoT() {
        }
        
        public RecordItemInfoT(
                    byte Subindex, 
                            string DefaultValue) {
            this.subindexField = Subindex;
            this.defaultValueField = DefaultValue;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="subindex")]
        public byte Subindex {
            get {
                return this.subindexField;
            }
            set {
                if ((this.subindexField != value)) {
                    this.subindexField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="defaultValue")]
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                if ((this.defaultValueField != value)) {
                    this.defaultValueField = value;
                }
            }
        }
    }
}
