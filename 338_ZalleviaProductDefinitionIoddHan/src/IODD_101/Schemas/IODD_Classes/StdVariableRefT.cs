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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StdVariableRefT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="StdVariableRefT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StdVariableRefT : StdDataItemRefT {
        
        private System.Collections.Generic.List<StdVariableRefTStdRecordItemRef> stdRecordItemRefField;
        
        private string idField;
        
        private string defaultValueField;
        
        private byte fixedLengthRestrictionField;
        
        private bool fixedLengthRestrictionFieldSpecified;
        
        public StdVariableRefT() {
        }
        
        public StdVariableRefT(
                    System.Collections.Generic.List<StdVariableRefTStdRecordItemRef> StdRecordItemRef, 
                    string id, 
                    string defaultValue, 
                    byte fixedLengthRestriction, 
                    bool fixedLengthRestrictionSpecified) {
            this.stdRecordItemRefField = StdRecordItemRef;
            this.idField = id;
            this.defaultValueField = defaultValue;
            this.fixedLengthRestrictionField = fixedLengthRestriction;
            this.fixedLengthRestrictionFieldSpecified = fixedLengthRestrictionSpecified;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StdRecordItemRef")]
        public System.Collections.Generic.List<StdVariableRefTStdRecordItemRef> StdRecordItemRef {
            get {
                return this.stdRecordItemRefField;
            }
            set {
                if ((this.stdRecordItemRefField != value)) {
                    this.stdRecordItemRefField = value;
                }
            }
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="fixedLengthRestriction")]
        public byte FixedLengthRestriction {
            get {
                return this.fixedLengthRestrictionField;
            }
            set {
                if ((this.fixedLengthRestrictionField != value)) {
                    this.fixedLengthRestrictionField = value;
                    this.fixedLengthRestrictionFieldSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedLengthRestrictionSpecified {
            get {
                return this.fixedLengthRestrictionFieldSpecified;
            }
            set {
                if ((this.fixedLengthRestrictionFieldSpecified != value)) {
                    this.fixedLengthRestrictionFieldSpecified = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StdVariableRefTStdRecordItemRef")]
    public partial class StdVariableRefTStdRecordItemRef : StdRecordItemRefT {
        
        public StdVariableRefTStdRecordItemRef() {
        }
    }
}
