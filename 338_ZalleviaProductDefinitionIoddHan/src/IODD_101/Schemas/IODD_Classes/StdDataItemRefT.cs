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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StdRecordItemRefT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StdVariableRefT))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StdDataItemRefT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="StdDataItemRefT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract partial class StdDataItemRefT {
        
        private System.Collections.Generic.List<object> itemsField;
        
        public StdDataItemRefT() {
        }
        
        public StdDataItemRefT(System.Collections.Generic.List<object> Items) {
            this.itemsField = Items;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SingleValue", typeof(StdDataItemRefTSingleValue))]
        [System.Xml.Serialization.XmlElementAttribute("StdSingleValueRef", typeof(StdSingleValueRefT))]
        [System.Xml.Serialization.XmlElementAttribute("StdValueRangeRef", typeof(StdValueRangeRefT))]
        [System.Xml.Serialization.XmlElementAttribute("ValueRange", typeof(StdDataItemRefTValueRange))]
        public System.Collections.Generic.List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                if ((this.itemsField != value)) {
                    this.itemsField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StdDataItemRefTSingleValue")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StdDataItemRefTSingleValue : SingleValueT {
        
        private string valueField;
        
        public StdDataItemRefTSingleValue() {
        }
        
        public StdDataItemRefTSingleValue(string Value) {
            this.valueField = Value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StdDataItemRefTValueRange")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StdDataItemRefTValueRange : ValueRangeT {
        
        private string lowerValueField;
        
        private string upperValueField;
        
        public StdDataItemRefTValueRange() {
        }
        
        public StdDataItemRefTValueRange(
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
