using System;
using System.Xml.Serialization;


namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DataInstancePhysicalUnit
    {

        private DataInstancePhysicalUnitAlternativePhysicalUnitList alternativePhysicalUnitListField;

        private string physicalUnitSymbolField;

        public DataInstancePhysicalUnitAlternativePhysicalUnitList AlternativePhysicalUnitList
        {
            get
            {
                return this.alternativePhysicalUnitListField;
            }
            set
            {
                this.alternativePhysicalUnitListField = value;
            }
        }

        [XmlAttribute]
        public string PhysicalUnitSymbol
        {
            get
            {
                return this.physicalUnitSymbolField;
            }
            set
            {
                this.physicalUnitSymbolField = value;
            }
        }
    }
}
