/*
 * Object model for IODD 1.1 XML documents, generated by the xsd tool, that XmlSerializer fills
 * from XML and writes back. Every class stores its data in private fields behind plain get/set
 * properties: properties marked XmlAttribute map to XML attributes, and the rest map to child
 * elements. Each bool ...Specified property is ignored in the XML but tells XmlSerializer whether
 * its optional value-type attribute was read and whether to write it. XmlInclude lists let a
 * base-typed member hold derived types, and [Serializable] lets ObjectCopier.Clone deep-copy these
 * objects through their fields.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_11.Schemas.IODD_Classes
{
    //// ##### Remark ########################################################
    ////
    //// Following classes are generated from Schema IODD V1.1
    ////
    //// ##### Remark ########################################################

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    [global::System.Xml.Serialization.XmlRootAttribute("ExternalTextDocument", Namespace = "http://www.io-link.com/IODD/2010/10", IsNullable = false)]
    public class ExternalTextDocumentT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// DocumentInfo child element; it stays null when the document has no such element, and the
        /// same holds for Language and Stamp.
        /// </summary>
        private DocumentInfoT documentInfoField;

        private LanguageT languageField;

        private StampT stampField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public DocumentInfoT DocumentInfo
        {
            get => this.documentInfoField;
            set => this.documentInfoField = value;
        }

        /// <remarks/>
        public LanguageT Language
        {
            get => this.languageField;
            set => this.languageField = value;
        }

        /// <remarks/>
        public StampT Stamp
        {
            get => this.stampField;
            set => this.stampField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class DocumentInfoT
    {
#pragma warning disable SA1401 // Fields should be private
        private string versionField;

        /// <summary>
        /// Mapped with DataType date, so only the calendar date is read and written, and a time
        /// part set in code is dropped on output. Because there is no releaseDateSpecified
        /// companion, a missing attribute leaves DateTime.MinValue and the attribute is still
        /// written on output.
        /// </summary>
        private System.DateTime releaseDateField;

        private string copyrightField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get => this.versionField;
            set => this.versionField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime releaseDate
        {
            get => this.releaseDateField;
            set => this.releaseDateField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string copyright
        {
            get => this.copyrightField;
            set => this.copyrightField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class DeviceVariantT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Name and Description are TextRefT child elements that point at text by id instead of
        /// holding the text itself.
        /// </summary>
        private TextRefT nameField;

        private TextRefT descriptionField;

        /// <summary>
        /// The three attributes are kept as raw strings with no parsing or validation, and a
        /// missing one reads as null.
        /// </summary>
        private string productIdField;

        private string deviceSymbolField;

        private string deviceIconField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public TextRefT Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        public TextRefT Description
        {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string productId
        {
            get => this.productIdField;
            set => this.productIdField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string deviceSymbol
        {
            get => this.deviceSymbolField;
            set => this.deviceSymbolField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string deviceIcon
        {
            get => this.deviceIconField;
            set => this.deviceIconField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class TextRefT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// The only data a text reference holds is this id; ObjectCopier.NonGenericClone builds
        /// such references with ids like STD_TN_Reserved.
        /// </summary>
        private string textIdField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string textId
        {
            get => this.textIdField;
            set => this.textIdField = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(UIMenuRefT))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class UIMenuRefSimpleT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Shared by plain and conditional menu references; the XmlInclude of UIMenuRefT lets a
        /// member typed UIMenuRefSimpleT carry the derived form, marked with xsi:type in XML.
        /// </summary>
        private string menuIdField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string menuId
        {
            get => this.menuIdField;
            set => this.menuIdField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class UIMenuRefT : UIMenuRefSimpleT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Optional Condition child element, null when absent; it is the only member UIMenuRefT
        /// adds to UIMenuRefSimpleT.
        /// </summary>
        private ConditionT conditionField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public ConditionT Condition
        {
            get => this.conditionField;
            set => this.conditionField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ConditionT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// The variable is named by id only; no link to a variable object is held here, and none of
        /// the three values is checked in this class.
        /// </summary>
        private string variableIdField;

        private byte subindexField;

        /// <summary>
        /// XmlSerializer sets this to true when the subindex attribute is present, and on output
        /// writes subindex only while it is true, so code that assigns subindex must also set this
        /// or the value is lost. Example: subindex="3" reads as subindex 3 with the flag true,
        /// while a missing attribute reads as 0 with the flag false.
        /// </summary>
        private bool subindexFieldSpecified;

        /// <summary>
        /// With no Specified companion, a missing value attribute reads as 0 and value is always
        /// written. As a byte it holds 0 to 255, and a larger number in the XML makes
        /// deserialization fail.
        /// </summary>
        private byte valueField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string variableId
        {
            get => this.variableIdField;
            set => this.variableIdField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte subindex
        {
            get => this.subindexField;
            set => this.subindexField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subindexSpecified
        {
            get => this.subindexFieldSpecified;
            set => this.subindexFieldSpecified = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte value
        {
            get => this.valueField;
            set => this.valueField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ButtonT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Both texts are optional TextRefT child elements that are null when absent.
        /// </summary>
        private TextRefT descriptionField;

        private TextRefT actionStartedMessageField;

        /// <summary>
        /// buttonValue stays a string, so whatever format the XML uses is passed on unparsed.
        /// </summary>
        private string buttonValueField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public TextRefT Description
        {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }

        /// <remarks/>
        public TextRefT ActionStartedMessage
        {
            get => this.actionStartedMessageField;
            set => this.actionStartedMessageField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string buttonValue
        {
            get => this.buttonValueField;
            set => this.buttonValueField = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataRecordItemInfoT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(UIDataItemRefT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(UIRecordItemRefT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(UIVariableRefT))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ProcessDataInfoT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// gradient and offset are optional decimals, and each is paired with a Specified flag
        /// because the value 0 cannot show absence. Example: gradient="0.5" with no offset
        /// attribute gives gradient 0.5, gradientSpecified true, offset 0 and offsetSpecified
        /// false; on output, a value is written only while its flag is true.
        /// </summary>
        private decimal gradientField;

        private bool gradientFieldSpecified;

        private decimal offsetField;

        private bool offsetFieldSpecified;

        /// <summary>
        /// unitCode is typed positiveInteger in the mapping but stored as a string, so callers must
        /// parse it themselves.
        /// </summary>
        private string unitCodeField;

        /// <summary>
        /// displayFormat is an uninterpreted string, null when absent.
        /// </summary>
        private string displayFormatField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal gradient
        {
            get => this.gradientField;
            set => this.gradientField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gradientSpecified
        {
            get => this.gradientFieldSpecified;
            set => this.gradientFieldSpecified = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal offset
        {
            get => this.offsetField;
            set => this.offsetField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool offsetSpecified
        {
            get => this.offsetFieldSpecified;
            set => this.offsetFieldSpecified = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType = "positiveInteger")]
        public string unitCode
        {
            get => this.unitCodeField;
            set => this.unitCodeField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string displayFormat
        {
            get => this.displayFormatField;
            set => this.displayFormatField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ProcessDataRecordItemInfoT : ProcessDataInfoT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Adds a subindex to the process data info; with no Specified flag it reads as 0 when
        /// missing and is always written.
        /// </summary>
        private byte subindexField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte subindex
        {
            get => this.subindexField;
            set => this.subindexField = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(UIRecordItemRefT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(UIVariableRefT))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public abstract class UIDataItemRefT : ProcessDataInfoT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// XmlSerializer cannot create this abstract type directly, so the XML must select a
        /// derived type, either by element name in MenuT.Items or by xsi:type.
        /// </summary>
        private ButtonT buttonField;

        /// <summary>
        /// The variable is referred to only by this id string.
        /// </summary>
        private string variableIdField;

        /// <summary>
        /// accessRightRestriction is written only while accessRightRestrictionSpecified is true;
        /// when the attribute is absent, the enum reads as its default value and the flag stays
        /// false.
        /// </summary>
        private AccessRightsT accessRightRestrictionField;

        private bool accessRightRestrictionFieldSpecified;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public ButtonT Button
        {
            get => this.buttonField;
            set => this.buttonField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string variableId
        {
            get => this.variableIdField;
            set => this.variableIdField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public AccessRightsT accessRightRestriction
        {
            get => this.accessRightRestrictionField;
            set => this.accessRightRestrictionField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accessRightRestrictionSpecified
        {
            get => this.accessRightRestrictionFieldSpecified;
            set => this.accessRightRestrictionFieldSpecified = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class UIRecordItemRefT : UIDataItemRefT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Adds a subindex to the record item reference; it reads as 0 when missing and is always
        /// written.
        /// </summary>
        private byte subindexField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte subindex
        {
            get => this.subindexField;
            set => this.subindexField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class UIVariableRefT : UIDataItemRefT
    {
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class MenuT
    {
#pragma warning disable SA1401 // Fields should be private
        private TextRefT nameField;

        /// <summary>
        /// Holds the MenuRef, RecordItemRef and VariableRef children in document order. On read,
        /// the element name selects the runtime type; on write, the runtime type selects the
        /// element name. Readers must test each entry's type, and an entry of any other type makes
        /// serialization throw. The array is null when the menu has none of these children.
        /// </summary>
        private object[] itemsField;

        private string idField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public TextRefT Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("MenuRef", typeof(UIMenuRefT))]
        [global::System.Xml.Serialization.XmlElementAttribute("RecordItemRef", typeof(UIRecordItemRefT))]
        [global::System.Xml.Serialization.XmlElementAttribute("VariableRef", typeof(UIVariableRefT))]
        public object[] Items
        {
            get => this.itemsField;
            set => this.itemsField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get => this.idField;
            set => this.idField = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorType128T))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ErrorType129T))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ErrorTypeT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// ErrorType128T and ErrorType129T add no members; the XmlInclude attributes only let a
        /// member typed ErrorTypeT hold either subclass.
        /// </summary>
        private TextRefT nameField;

        private TextRefT descriptionField;

        private byte codeField;

        /// <summary>
        /// code is written only while codeSpecified is true, whereas additionalCode has no flag,
        /// reads as 0 when absent and is always written.
        /// </summary>
        private bool codeFieldSpecified;

        private byte additionalCodeField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public TextRefT Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        public TextRefT Description
        {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte code
        {
            get => this.codeField;
            set => this.codeField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeSpecified
        {
            get => this.codeFieldSpecified;
            set => this.codeFieldSpecified = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte additionalCode
        {
            get => this.additionalCodeField;
            set => this.additionalCodeField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ErrorType128T : ErrorTypeT
    {
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ErrorType129T : ErrorTypeT
    {
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class StdErrorTypeRefT
    {
#pragma warning disable SA1401 // Fields should be private
        private byte codeField;

        private bool codeFieldSpecified;

        private byte additionalCodeField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public StdErrorTypeRefT()
        {
            // XmlSerializer runs this constructor before reading, so code is 128 when the
            // attribute is missing. codeSpecified still starts false, so 128 is written back only
            // if code was present in the XML or the flag is set. Example: an element carrying only
            // additionalCode="17" reads as code 128, codeSpecified false, additionalCode 17.
            this.codeField = 128;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte code
        {
            get => this.codeField;
            set => this.codeField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codeSpecified
        {
            get => this.codeFieldSpecified;
            set => this.codeFieldSpecified = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte additionalCode
        {
            get => this.additionalCodeField;
            set => this.additionalCodeField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class EventDescT
    {
#pragma warning disable SA1401 // Fields should be private
        private TextRefT nameField;

        private TextRefT descriptionField;

        /// <summary>
        /// code is an unsigned 16-bit value from 0 to 65535; type has no Specified flag, so it is
        /// always written and reads as the enum's default when absent.
        /// </summary>
        private ushort codeField;

        private EventDescTType typeField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public TextRefT Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        public TextRefT Description
        {
            get => this.descriptionField;
            set => this.descriptionField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort code
        {
            get => this.codeField;
            set => this.codeField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public EventDescTType type
        {
            get => this.typeField;
            set => this.typeField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class StdEventRefT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Holds only a code from 0 to 65535 that reads as 0 when missing and is always written.
        /// </summary>
        private ushort codeField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort code
        {
            get => this.codeField;
            set => this.codeField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class RecordItemInfoT
    {
        /// <remarks/>
        public RecordItemInfoT()
        {
            // Both flags are already false by default; setting them here matches the false that
            // DefaultValueAttribute records on their properties.
            this.modifiesOtherVariablesField = false;
            this.excludedFromDataStorageField = false;
        }

#pragma warning disable SA1401 // Fields should be private
        private byte subindexField;

        /// <summary>
        /// defaultValue is kept as text whatever the item's data type, and is null when absent.
        /// </summary>
        private string defaultValueField;

        /// <summary>
        /// Because of DefaultValue(false), XmlSerializer omits these attributes while they are
        /// false, so modifiesOtherVariables="false" in the input is dropped on a round trip;
        /// reading without the attribute leaves false.
        /// </summary>
        private bool modifiesOtherVariablesField;

        private bool excludedFromDataStorageField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public byte subindex
        {
            get => this.subindexField;
            set => this.subindexField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string defaultValue
        {
            get => this.defaultValueField;
            set => this.defaultValueField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool modifiesOtherVariables
        {
            get => this.modifiesOtherVariablesField;
            set => this.modifiesOtherVariablesField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool excludedFromDataStorage
        {
            get => this.excludedFromDataStorageField;
            set => this.excludedFromDataStorageField = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(DataItemT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataItemT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractVariableT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(VariableT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(IODDStandardVariableT))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ObjectT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// The id is shared by every subtype named in the XmlInclude list; it is a plain string
        /// with no uniqueness check here.
        /// </summary>
        private string idField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get => this.idField;
            set => this.idField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ProcessDataT : ObjectT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Condition, ProcessDataIn and ProcessDataOut are optional child elements, and either
        /// direction is null when the XML omits it.
        /// </summary>
        private ConditionT conditionField;

        private ProcessDataItemT processDataInField;

        private ProcessDataItemT processDataOutField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public ConditionT Condition
        {
            get => this.conditionField;
            set => this.conditionField = value;
        }

        /// <remarks/>
        public ProcessDataItemT ProcessDataIn
        {
            get => this.processDataInField;
            set => this.processDataInField = value;
        }

        /// <remarks/>
        public ProcessDataItemT ProcessDataOut
        {
            get => this.processDataOutField;
            set => this.processDataOutField = value;
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class ProcessDataItemT : DataItemT
    {
#pragma warning disable SA1401 // Fields should be private
        private TextRefT nameField;

        /// <summary>
        /// bitLength has no Specified flag, so it reads as 0 when missing and is always written;
        /// the id and datatype Item come from the base classes.
        /// </summary>
        private ushort bitLengthField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        public TextRefT Name
        {
            get => this.nameField;
            set => this.nameField = value;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort bitLength
        {
            get => this.bitLengthField;
            set => this.bitLengthField = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataItemT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractVariableT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(VariableT))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(IODDStandardVariableT))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.io-link.com/IODD/2010/10")]
    public class DataItemT : ObjectT
    {
#pragma warning disable SA1401 // Fields should be private
        /// <summary>
        /// Holds either an inline Datatype or a DatatypeRef, chosen by the XML element name.
        /// Readers must test the runtime type, assigning any other type makes serialization throw,
        /// and the field is null when neither element is present.
        /// </summary>
        private object itemField;
#pragma warning restore SA1401 // Fields should be private

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("Datatype", typeof(DatatypeT))]
        [global::System.Xml.Serialization.XmlElementAttribute("DatatypeRef", typeof(DatatypeRefT))]
        public object Item
        {
            get => this.itemField;
            set => this.itemField = value;
        }
    }
}
