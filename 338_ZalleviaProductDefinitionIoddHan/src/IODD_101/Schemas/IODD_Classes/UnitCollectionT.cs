using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UnitCollectionT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="UnitCollectionT")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UnitCollectionT : CollectionT
    {
        private List<UnitCollectionTUnit> unitField;

        public UnitCollectionT()
        {
        }

        public UnitCollectionT(List<UnitCollectionTUnit> unit)
        {
            this.unitField = unit;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Unit")]
        public List<UnitCollectionTUnit> Unit {
            get {
                return this.unitField;
            }
            set {
                if ((this.unitField != value)) {
                    this.unitField = value;
                }
            }
        }
    }
}
