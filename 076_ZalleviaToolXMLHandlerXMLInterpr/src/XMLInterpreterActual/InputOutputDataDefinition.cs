using System;
using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class InputOutputDataDefinition
    {
        private uint indexNumberField;

        private string nameField;

        private string dataTypeNameField;

        private string descriptionField;

        private string physicalQuantityField;

        [XmlAttribute()]
        public uint IndexNumber
        {
            get
            {
                return this.indexNumberField;
            }
            set
            {
                this.indexNumberField = value;
            }
        }

        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttribute()]
        public string DataTypeName
        {
            get
            {
                return this.dataTypeNameField;
            }
            set
            {
                this.dataTypeNameField = value;
            }
        }

        [XmlAttribute]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [XmlAttribute]
        public string PhysicalQuantity
        {
            get
            {
                return this.physicalQuantityField;
            }
            set
            {
                this.physicalQuantityField = value;
            }
        }
    }
}
