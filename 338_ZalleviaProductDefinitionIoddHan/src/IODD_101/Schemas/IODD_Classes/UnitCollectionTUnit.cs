using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UnitCollectionTUnit", AnonymousType=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UnitCollectionTUnit
    {
        private string codeField;
        private string abbrField;
        private string textIdField;

        public UnitCollectionTUnit()
        {
        }

        public UnitCollectionTUnit(string code, string abbr, string textId)
        {
            this.codeField = code;
            this.abbrField = abbr;
            this.textIdField = textId;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="code", DataType="positiveInteger")]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                if ((this.codeField != value)) {
                    this.codeField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="abbr", DataType="token")]
        public string Abbr {
            get {
                return this.abbrField;
            }
            set {
                if ((this.abbrField != value)) {
                    this.abbrField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="textId", DataType="token")]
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
