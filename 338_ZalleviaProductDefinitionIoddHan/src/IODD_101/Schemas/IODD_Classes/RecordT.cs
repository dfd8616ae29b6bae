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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="RecordT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="RecordT")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class RecordT : ComplexDatatypeT {
        
        private ushort bitLengthField;
        
        private System.Collections.Generic.List<RecordItemT> recordItemField;
        
        public RecordT() {
        }
        
        public RecordT(
                    System.Collections.Generic.List<RecordItemT> RecordItem, 
                    ushort BitLength) {
            this.recordItemField = RecordItem;
            this.bitLengthField = BitLength;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RecordItem")]
        public System.Collections.Generic.List<RecordItemT> RecordItem {
            get {
                return this.recordItemField;
            }
            set {
                if ((this.recordItemField != value)) {
                    this.recordItemField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="bitLength")]
        public ushort BitLength {
            get {
                return this.bitLengthField;
            }
            set {
                if ((this.bitLengthField != value)) {
                    this.bitLengthField = value;
                }
            }
        }
    }
}
