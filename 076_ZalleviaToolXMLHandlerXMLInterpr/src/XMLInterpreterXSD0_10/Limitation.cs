using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_10
{
    // Dieser Quellcode wurde automatisch generiert von xsd, Version=2.0.50727.1432.


    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Limitation {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("LimitEnumValueList", typeof(LimitationLimitEnumValueList))]
        [System.Xml.Serialization.XmlElementAttribute("LimitValueArea", typeof(LimitationLimitValueArea))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LimitationLimitEnumValueList {
        
        private LimitationLimitEnumValueListValidEnumValue[] validEnumValueField;
        
        [System.Xml.Serialization.XmlElementAttribute("ValidEnumValue")]
        public LimitationLimitEnumValueListValidEnumValue[] ValidEnumValue {
            get {
                return this.validEnumValueField;
            }
            set {
                this.validEnumValueField = value;
            }
        }
    }
    
    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class LimitationLimitEnumValueListValidEnumValue {
        
        private string nameField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class AccessRightDefinition {
        
        private uint idField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
