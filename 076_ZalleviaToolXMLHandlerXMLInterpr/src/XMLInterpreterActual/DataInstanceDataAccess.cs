using System;
using System.Xml.Serialization;


namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DataInstanceDataAccess
    {
        private uint roleIdField;

        private uint dataRightIdField;

        [XmlAttribute]
        public uint RoleId
        {
            get
            {
                return this.roleIdField;
            }
            set
            {
                this.roleIdField = value;
            }
        }

        [XmlAttribute]
        public uint DataRightId
        {
            get
            {
                return this.dataRightIdField;
            }
            set
            {
                this.dataRightIdField = value;
            }
        }
    }
}
