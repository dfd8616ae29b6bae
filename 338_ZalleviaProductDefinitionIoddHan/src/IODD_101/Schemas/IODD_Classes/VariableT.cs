using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="VariableT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="VariableT")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IODDStandardVariableT))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class VariableT : AbstractVariableT
    {
        private ushort indexField;

        public VariableT()
        {
        }

        public VariableT(ushort index)
        {
            this.indexField = index;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="index")]
        public ushort Index {
            get {
                return this.indexField;
            }
            set {
                if ((this.indexField != value)) {
                    this.indexField = value;
                }
            }
        }
    }
}
