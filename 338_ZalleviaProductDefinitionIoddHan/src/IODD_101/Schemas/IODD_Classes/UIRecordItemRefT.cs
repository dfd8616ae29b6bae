using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UIRecordItemRefT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="UIRecordItemRefT")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UIRecordItemRefT : UIDataItemRefT
    {
        private byte subindexField;

        public UIRecordItemRefT()
        {
        }

        public UIRecordItemRefT(byte subindex)
        {
            this.subindexField = subindex;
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
    }
}
