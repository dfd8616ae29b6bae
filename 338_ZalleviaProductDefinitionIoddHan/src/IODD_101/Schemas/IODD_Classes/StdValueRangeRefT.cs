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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StdValueRangeRefT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="StdValueRangeRefT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StdValueRangeRefT {
        
        private string lowerValueField;
        
        private string upperValueField;
        
        public StdValueRangeRefT() {
        }
        
        public StdValueRangeRefT(
                    string LowerValue, 
                    string UpperValue) {
            this.lowerValueField = LowerValue;
            this.upperValueField = UpperValue;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lowerValue")]
        public string LowerValue {
            get {
                return this.lowerValueField;
            }
            set {
                if ((this.lowerValueField != value)) {
                    this.lowerValueField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="upperValue")]
        public string UpperValue {
            get {
                return this.upperValueField;
            }
            set {
                if ((this.upperValueField != value)) {
                    this.upperValueField = value;
                }
            }
        }
    }
}
