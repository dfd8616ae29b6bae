using System;
using System.Xml.Serialization;


namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class InstanceDefinitionInstanceIndexLinear
    {

        private uint firstIndexField;

        private bool firstIndexFieldSpecified;

        private uint numberOfInstancesField;

        [XmlAttribute()]
        public uint FirstIndex
        {
            get
            {
                return this.firstIndexField;
            }
            set
            {
                this.firstIndexField = value;
            }
        }

        [XmlIgnore]
        public bool FirstIndexSpecified
        {
            get
            {
                return this.firstIndexFieldSpecified;
            }
            set
            {
                this.firstIndexFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public uint NumberOfInstances
        {
            get
            {
                return this.numberOfInstancesField;
            }
            set
            {
                this.numberOfInstancesField = value;
            }
        }
    }
}
