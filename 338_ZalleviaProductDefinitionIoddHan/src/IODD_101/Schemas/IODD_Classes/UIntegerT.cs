using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UIntegerT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="UIntegerT")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UIntegerT : NumberT
    {
        private ushort bitLengthField;
        private List<AbstractValueT> itemsField;

        public UIntegerT()
        {
        }

        public UIntegerT(List<AbstractValueT> items, ushort bitLength)
        {
            this.itemsField = items;
            this.bitLengthField = bitLength;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SingleValue", typeof(UIntegerValueT))]
        [System.Xml.Serialization.XmlElementAttribute("ValueRange", typeof(UIntegerValueRangeT))]
        public List<AbstractValueT> Items {
            get {
                return this.itemsField;
            }
            set {
                if ((this.itemsField != value)) {
                    this.itemsField = value;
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
