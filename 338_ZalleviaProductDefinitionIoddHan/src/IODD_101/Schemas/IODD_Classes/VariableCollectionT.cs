using System.Collections.Generic;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="VariableCollectionT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="VariableCollectionT")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class VariableCollectionT : CollectionT
    {
        private AbstractVariableT stdDirectParameterRefField;
        private List<StdVariableRefT> stdVariableRefField;
        private List<VariableT> variableField;

        public VariableCollectionT()
        {
        }

        public VariableCollectionT(List<StdVariableRefT> stdVariableRef, AbstractVariableT stdDirectParameterRef, List<VariableT> variable)
        {
            this.stdVariableRefField = stdVariableRef;
            this.stdDirectParameterRefField = stdDirectParameterRef;
            this.variableField = variable;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StdVariableRef")]
        public List<StdVariableRefT> StdVariableRef {
            get {
                return this.stdVariableRefField;
            }
            set {
                if ((this.stdVariableRefField != value)) {
                    this.stdVariableRefField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="StdDirectParameterRef")]
        public AbstractVariableT StdDirectParameterRef {
            get {
                return this.stdDirectParameterRefField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("StdDirectParameterRef");
                }
                if (((object)this.stdDirectParameterRefField != (object)value)) {
                    this.stdDirectParameterRefField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Variable")]
        public List<VariableT> Variable {
            get {
                return this.variableField;
            }
            set {
                if ((this.variableField != value)) {
                    this.variableField = value;
                }
            }
        }
    }
}
