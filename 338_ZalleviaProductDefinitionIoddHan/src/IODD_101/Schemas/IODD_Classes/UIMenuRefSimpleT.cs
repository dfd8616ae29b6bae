using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UIMenuRefSimpleT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="UIMenuRefSimpleT")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UIMenuRefT))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UIMenuRefSimpleT
    {
        private string menuIdField;

        public UIMenuRefSimpleT()
        {
        }

        public UIMenuRefSimpleT(string menuId)
        {
            this.menuIdField = menuId;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="menuId", DataType="token")]
        public string MenuId {
            get {
                return this.menuIdField;
            }
            set {
                if ((this.menuIdField != value)) {
                    this.menuIdField = value;
                }
            }
        }
    }
}
