using System;
using System.Xml.Serialization;


namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class LimitationLimitEnumValueList
    {

        private LimitationLimitEnumValueListValidEnumValue[] validEnumValueField;

        [XmlElement("ValidEnumValue")]
        public LimitationLimitEnumValueListValidEnumValue[] ValidEnumValue
        {
            get
            {
                return this.validEnumValueField;
            }
            set
            {
                this.validEnumValueField = value;
            }
        }
    }
}
