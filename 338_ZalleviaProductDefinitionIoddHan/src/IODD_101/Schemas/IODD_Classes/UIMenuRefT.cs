using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UIMenuRefT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="UIMenuRefT")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UIMenuRefT : UIMenuRefSimpleT
    {
        private ConditionT conditionField;

        public UIMenuRefT()
        {
        }

        public UIMenuRefT(ConditionT condition)
        {
            this.conditionField = condition;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Condition")]
        public ConditionT Condition {
            get {
                return this.conditionField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Condition");
                }
                if (((object)this.conditionField != (object)value)) {
                    this.conditionField = value;
                }
            }
        }
    }
}
