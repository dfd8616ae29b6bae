using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UIntegerValueRangeT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="UIntegerValueRangeT")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UIntegerValueRangeT : ValueRangeT
    {
        private ulong lowerValueField;
        private ulong upperValueField;

        public UIntegerValueRangeT()
        {
        }

        public UIntegerValueRangeT(ulong lowerValue, ulong upperValue)
        {
            this.lowerValueField = lowerValue;
            this.upperValueField = upperValue;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lowerValue")]
        public ulong LowerValue {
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
        public ulong UpperValue {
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
