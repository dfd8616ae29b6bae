using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UIDataItemRefT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="UIDataItemRefT")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UIRecordItemRefT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UIVariableRefT))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public abstract class UIDataItemRefT
    {
        private string variableIdField;
        private decimal gradientField;
        private bool gradientFieldSpecified;
        private decimal offsetField;
        private bool offsetFieldSpecified;
        private string unitCodeField;
        private AccessRightsT accessRightRestrictionField;
        private bool accessRightRestrictionFieldSpecified;
        private UIDataItemRefTDisplayFormat displayFormatField;
        private bool displayFormatFieldSpecified;
        private string buttonValueField;

        public UIDataItemRefT()
        {
        }

        public UIDataItemRefT(string variableId, decimal gradient, bool gradientSpecified, decimal offset, bool offsetSpecified, string unitCode, AccessRightsT accessRightRestriction, bool accessRightRestrictionSpecified, UIDataItemRefTDisplayFormat displayFormat, bool displayFormatSpecified, string buttonValue)
        {
            this.variableIdField = variableId;
            this.gradientField = gradient;
            this.gradientFieldSpecified = gradientSpecified;
            this.offsetField = offset;
            this.offsetFieldSpecified = offsetSpecified;
            this.unitCodeField = unitCode;
            this.accessRightRestrictionField = accessRightRestriction;
            this.accessRightRestrictionFieldSpecified = accessRightRestrictionSpecified;
            this.displayFormatField = displayFormat;
            this.displayFormatFieldSpecified = displayFormatSpecified;
            this.buttonValueField = buttonValue;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="variableId", DataType="token")]
        public string VariableId {
            get {
                return this.variableIdField;
            }
            set {
                if ((this.variableIdField != value)) {
                    this.variableIdField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="gradient")]
        public decimal Gradient {
            get {
                return this.gradientField;
            }
            set {
                if ((this.gradientField != value)) {
                    this.gradientField = value;
                    this.gradientFieldSpecified = true;
                }
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GradientSpecified {
            get {
                return this.gradientFieldSpecified;
            }
            set {
                if ((this.gradientFieldSpecified != value)) {
                    this.gradientFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="offset")]
        public decimal Offset {
            get {
                return this.offsetField;
            }
            set {
                if ((this.offsetField != value)) {
                    this.offsetField = value;
                    this.offsetFieldSpecified = true;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OffsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                if ((this.offsetFieldSpecified != value)) {
                    this.offsetFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="unitCode", DataType="positiveInteger")]
        public string UnitCode {
            get {
                return this.unitCodeField;
            }
            set {
                if ((this.unitCodeField != value)) {
                    this.unitCodeField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="accessRightRestriction")]
        public AccessRightsT AccessRightRestriction {
            get {
                return this.accessRightRestrictionField;
            }
            set {
                if ((this.accessRightRestrictionField != value)) {
                    this.accessRightRestrictionField = value;
                    this.accessRightRestrictionFieldSpecified = true;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessRightRestrictionSpecified {
            get {
                return this.accessRightRestrictionFieldSpecified;
            }
            set {
                if ((this.accessRightRestrictionFieldSpecified != value)) {
                    this.accessRightRestrictionFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="displayFormat")]
        public UIDataItemRefTDisplayFormat DisplayFormat {
            get {
                return this.displayFormatField;
            }
            set {
                if ((this.displayFormatField != value)) {
                    this.displayFormatField = value;
                    this.displayFormatFieldSpecified = true;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayFormatSpecified {
            get {
                return this.displayFormatFieldSpecified;
            }
            set {
                if ((this.displayFormatFieldSpecified != value)) {
                    this.displayFormatFieldSpecified = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="buttonValue", DataType="normalizedString")]
        public string ButtonValue {
            get {
                return this.buttonValueField;
            }
            set {
                if ((this.buttonValueField != value)) {
                    this.buttonValueField = value;
                }
            }
        }
    }
}
