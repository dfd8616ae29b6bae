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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="StringT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="StringT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StringT : SimpleDatatypeT {
        
        private CharacterEncodingT encodingField;
        
        private byte fixedLengthField;
        
        public StringT() {
        }
        
        public StringT(
                    byte FixedLength, 
                    CharacterEncodingT Encoding) {
            this.fixedLengthField = FixedLength;
            this.encodingField = Encoding;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="fixedLength")]
        public byte FixedLength {
            get {
                return this.fixedLengthField;
            }
            set {
                if ((this.fixedLengthField != value)) {
                    this.fixedLengthField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="encoding")]
        public CharacterEncodingT Encoding {
            get {
                return this.encodingField;
            }
            set {
                if ((this.encodingField != value)) {
                    this.encodingField = value;
                }
            }
        }
    }
}
