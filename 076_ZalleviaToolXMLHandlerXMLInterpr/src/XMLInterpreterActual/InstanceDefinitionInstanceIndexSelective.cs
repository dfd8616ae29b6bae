using System;
using System.Xml.Serialization;


namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class InstanceDefinitionInstanceIndexSelective
    {

        private InstanceDefinitionInstanceIndexSelectiveValidIndex[] validIndexField;

        [XmlElement("ValidIndex")]
        public InstanceDefinitionInstanceIndexSelectiveValidIndex[] ValidIndex
        {
            get
            {
                return this.validIndexField;
            }
            set
            {
                this.validIndexField = value;
            }
        }
    }
}
