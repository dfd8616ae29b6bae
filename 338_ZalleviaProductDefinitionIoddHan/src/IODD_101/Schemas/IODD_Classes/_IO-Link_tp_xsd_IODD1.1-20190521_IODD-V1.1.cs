namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DeviceVariantT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DeviceVariantT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DeviceVariantT {
        
        private TextRefT productName;
        
        private TextRefT productText;
        
        private string productId;
        
        private string hardwareRevision;
        
        private string firmwareRevision;
        
        private string deviceSymbol;
        
        private string deviceIcon;
        
        public DeviceVariantT() {
        }
        
        public DeviceVariantT(TextRefT productName, TextRefT productText, string productId, string hardwareRevision, string firmwareRevision, string deviceSymbol, string deviceIcon) {
            this.productName = productName;
            this.productText = productText;
            this.productId = productId;
            this.hardwareRevision = hardwareRevision;
            this.firmwareRevision = firmwareRevision;
            this.deviceSymbol = deviceSymbol;
            this.deviceIcon = deviceIcon;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProductName")]
        public TextRefT ProductName {
            get {
                return this.productName;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ProductName");
                }
                if ((this.productName != value)) {
                    this.productName = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ProductText")]
        public TextRefT ProductText {
            get {
                return this.productText;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ProductText");
                }
                if ((this.productText != value)) {
                    this.productText = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="productId")]
        public string ProductId {
            get {
                return this.productId;
            }
            set {
                if ((this.productId != value)) {
                    this.productId = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="hardwareRevision")]
        public string HardwareRevision {
            get {
                return this.hardwareRevision;
            }
            set {
                if ((this.hardwareRevision != value)) {
                    this.hardwareRevision = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="firmwareRevision")]
        public string FirmwareRevision {
            get {
                return this.firmwareRevision;
            }
            set {
                if ((this.firmwareRevision != value)) {
                    this.firmwareRevision = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="deviceSymbol", DataType="token")]
        public string DeviceSymbol {
            get {
                return this.deviceSymbol;
            }
            set {
                if ((this.deviceSymbol != value)) {
                    this.deviceSymbol = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="deviceIcon", DataType="token")]
        public string DeviceIcon {
            get {
                return this.deviceIcon;
            }
            set {
                if ((this.deviceIcon != value)) {
                    this.deviceIcon = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="DocumentInfoT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="DocumentInfoT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DocumentInfoT {
        
        private string version;
        
        private System.DateTime releaseDate;
        
        private string copyright;
        
        public DocumentInfoT() {
        }
        
        public DocumentInfoT(string version, System.DateTime releaseDate, string copyright) {
            this.version = version;
            this.releaseDate = releaseDate;
            this.copyright = copyright;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="version")]
        public string Version {
            get {
                return this.version;
            }
            set {
                if ((this.version != value)) {
                    this.version = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="releaseDate", DataType="date")]
        public System.DateTime ReleaseDate {
            get {
                return this.releaseDate;
            }
            set {
                if ((this.releaseDate != value)) {
                    this.releaseDate = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="copyright")]
        public string Copyright {
            get {
                return this.copyright;
            }
            set {
                if ((this.copyright != value)) {
                    this.copyright = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="EventCollectionT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="EventCollectionT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class EventCollectionT : CollectionT {
        
        private System.Collections.Generic.List<EventT> @event;
        
        public EventCollectionT() {
        }
        
        public EventCollectionT(System.Collections.Generic.List<EventT> @event) {
            this.@event = @event;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Event")]
        public System.Collections.Generic.List<EventT> Event {
            get {
                return this.@event;
            }
            set {
                if ((this.@event != value)) {
                    this.@event = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="EventT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="EventT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class EventT {
        
        private TextRefT name;
        
        private TextRefT description;
        
        private ushort code;
        
        private EventTType type;
        
        private bool typeSpecified;
        
        private EventTMode mode;
        
        private bool modeSpecified;
        
        public EventT() {
        }
        
        public EventT(TextRefT name, TextRefT description, ushort code, EventTType type, bool typeSpecified, EventTMode mode, bool modeSpecified) {
            this.name = name;
            this.description = description;
            this.code = code;
            this.type = type;
            this.typeSpecified = typeSpecified;
            this.mode = mode;
            this.modeSpecified = modeSpecified;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name")]
        public TextRefT Name {
            get {
                return this.name;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Name");
                }
                if ((this.name != value)) {
                    this.name = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Description")]
        public TextRefT Description {
            get {
                return this.description;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Description");
                }
                if ((this.description != value)) {
                    this.description = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="code")]
        public ushort Code {
            get {
                return this.code;
            }
            set {
                if ((this.code != value)) {
                    this.code = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="type")]
        public EventTType Type {
            get {
                return this.type;
            }
            set {
                if ((this.type != value)) {
                    this.type = value;
                    this.typeSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified {
            get {
                return this.typeSpecified;
            }
            set {
                if ((this.typeSpecified != value)) {
                    this.typeSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="mode")]
        public EventTMode Mode {
            get {
                return this.mode;
            }
            set {
                if ((this.mode != value)) {
                    this.mode = value;
                    this.modeSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModeSpecified {
            get {
                return this.modeSpecified;
            }
            set {
                if ((this.modeSpecified != value)) {
                    this.modeSpecified = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="ExternalTextCollectionT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="ExternalTextCollectionT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ExternalTextCollectionT : CollectionT {
        
        private PrimaryLanguageT primaryLanguage;
        
        private System.Collections.Generic.List<LanguageT> language;
        
        public ExternalTextCollectionT() {
        }
        
        public ExternalTextCollectionT(PrimaryLanguageT primaryLanguage, System.Collections.Generic.List<LanguageT> language) {
            this.primaryLanguage = primaryLanguage;
            this.language = language;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PrimaryLanguage")]
        public PrimaryLanguageT PrimaryLanguage {
            get {
                return this.primaryLanguage;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PrimaryLanguage");
                }
                if ((this.primaryLanguage != value)) {
                    this.primaryLanguage = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Language")]
        public System.Collections.Generic.List<LanguageT> Language {
            get {
                return this.language;
            }
            set {
                if ((this.language != value)) {
                    this.language = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="ExternalTextDocumentT")]
    [System.Xml.Serialization.XmlRootAttribute("ExternalTextDocument", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=false, ElementName="ExternalTextDocument")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ExternalTextDocumentT {
        
        private DocumentInfoT documentInfo;
        
        private LanguageT language;
        
        private StampT stamp;
        
        public ExternalTextDocumentT() {
        }
        
        public ExternalTextDocumentT(DocumentInfoT documentInfo, LanguageT language, StampT stamp) {
            this.documentInfo = documentInfo;
            this.language = language;
            this.stamp = stamp;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DocumentInfo")]
        public DocumentInfoT DocumentInfo {
            get {
                return this.documentInfo;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DocumentInfo");
                }
                if ((this.documentInfo != value)) {
                    this.documentInfo = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Language")]
        public LanguageT Language {
            get {
                return this.language;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Language");
                }
                if ((this.language != value)) {
                    this.language = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Stamp")]
        public StampT Stamp {
            get {
                return this.stamp;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Stamp");
                }
                if ((this.stamp != value)) {
                    this.stamp = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="Float32T")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="Float32T")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class Float32T : NumberT {
        
        private System.Collections.Generic.List<AbstractValueT> items;
        
        public Float32T() {
        }
        
        public Float32T(System.Collections.Generic.List<AbstractValueT> items) {
            this.items = items;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SingleValue", typeof(Float32ValueT))]
        [System.Xml.Serialization.XmlElementAttribute("ValueRange", typeof(Float32ValueRangeT))]
        public System.Collections.Generic.List<AbstractValueT> Items {
            get {
                return this.items;
            }
            set {
                if ((this.items != value)) {
                    this.items = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="Float32ValueRangeT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="Float32ValueRangeT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class Float32ValueRangeT : ValueRangeT {
        
        private float lowerValue;
        
        private float upperValue;
        
        public Float32ValueRangeT() {
        }
        
        public Float32ValueRangeT(float lowerValue, float upperValue) {
            this.lowerValue = lowerValue;
            this.upperValue = upperValue;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lowerValue")]
        public float LowerValue {
            get {
                return this.lowerValue;
            }
            set {
                if ((this.lowerValue != value)) {
                    this.lowerValue = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="upperValue")]
        public float UpperValue {
            get {
                return this.upperValue;
            }
            set {
                if ((this.upperValue != value)) {
                    this.upperValue = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="Float32ValueT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="Float32ValueT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class Float32ValueT : SingleValueT {
        
        private float value;
        
        public Float32ValueT() {
        }
        
        public Float32ValueT(float value) {
            this.value = value;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="value")]
        public float Value {
            get {
                return this.value;
            }
            set {
                if ((this.value != value)) {
                    this.value = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="IntegerT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="IntegerT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IntegerT : NumberT {
        
        private System.Collections.Generic.List<AbstractValueT> items;
        
        private ushort bitLength;
        
        public IntegerT() {
        }
        
        public IntegerT(System.Collections.Generic.List<AbstractValueT> items, ushort bitLength) {
            this.items = items;
            this.bitLength = bitLength;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SingleValue", typeof(IntegerValueT))]
        [System.Xml.Serialization.XmlElementAttribute("ValueRange", typeof(IntegerValueRangeT))]
        public System.Collections.Generic.List<AbstractValueT> Items {
            get {
                return this.items;
            }
            set {
                if ((this.items != value)) {
                    this.items = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="bitLength")]
        public ushort BitLength {
            get {
                return this.bitLength;
            }
            set {
                if ((this.bitLength != value)) {
                    this.bitLength = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="IntegerValueRangeT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="IntegerValueRangeT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IntegerValueRangeT : ValueRangeT {
        
        private long lowerValue;
        
        private long upperValue;
        
        public IntegerValueRangeT() {
        }
        
        public IntegerValueRangeT(long lowerValue, long upperValue) {
            this.lowerValue = lowerValue;
            this.upperValue = upperValue;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="lowerValue")]
        public long LowerValue {
            get {
                return this.lowerValue;
            }
            set {
                if ((this.lowerValue != value)) {
                    this.lowerValue = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="upperValue")]
        public long UpperValue {
            get {
                return this.upperValue;
            }
            set {
                if ((this.upperValue != value)) {
                    this.upperValue = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="IntegerValueT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="IntegerValueT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IntegerValueT : SingleValueT {
        
        private long value;
        
        public IntegerValueT() {
        }
        
        public IntegerValueT(long value) {
            this.value = value;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="value")]
        public long Value {
            get {
                return this.value;
            }
            set {
                if ((this.value != value)) {
                    this.value = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="IODDStandardDefinitionsT")]
    [System.Xml.Serialization.XmlRootAttribute("IODDStandardDefinitions", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=false, ElementName="IODDStandardDefinitions")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IODDStandardDefinitionsT {
        
        private DocumentInfoT documentInfo;
        
        private IODDStandardVariableCollectionT variableCollection;
        
        private ExternalTextCollectionT externalTextCollection;
        
        private StampT stamp;
        
        public IODDStandardDefinitionsT() {
        }
        
        public IODDStandardDefinitionsT(DocumentInfoT documentInfo, IODDStandardVariableCollectionT variableCollection, ExternalTextCollectionT externalTextCollection, StampT stamp) {
            this.documentInfo = documentInfo;
            this.variableCollection = variableCollection;
            this.externalTextCollection = externalTextCollection;
            this.stamp = stamp;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DocumentInfo")]
        public DocumentInfoT DocumentInfo {
            get {
                return this.documentInfo;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DocumentInfo");
                }
                if ((this.documentInfo != value)) {
                    this.documentInfo = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VariableCollection")]
        public IODDStandardVariableCollectionT VariableCollection {
            get {
                return this.variableCollection;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("VariableCollection");
                }
                if ((this.variableCollection != value)) {
                    this.variableCollection = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ExternalTextCollection")]
        public ExternalTextCollectionT ExternalTextCollection {
            get {
                return this.externalTextCollection;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ExternalTextCollection");
                }
                if ((this.externalTextCollection != value)) {
                    this.externalTextCollection = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Stamp")]
        public StampT Stamp {
            get {
                return this.stamp;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Stamp");
                }
                if ((this.stamp != value)) {
                    this.stamp = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="IODDStandardEventCollectionT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="IODDStandardEventCollectionT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IODDStandardEventCollectionT : CollectionT {
        
        private System.Collections.Generic.List<EventT> @event;
        
        public IODDStandardEventCollectionT() {
        }
        
        public IODDStandardEventCollectionT(System.Collections.Generic.List<EventT> @event) {
            this.@event = @event;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Event")]
        public System.Collections.Generic.List<EventT> Event {
            get {
                return this.@event;
            }
            set {
                if ((this.@event != value)) {
                    this.@event = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="IODDStandardUnitDefinitionsT")]
    [System.Xml.Serialization.XmlRootAttribute("IODDStandardUnitDefinitions", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=false, ElementName="IODDStandardUnitDefinitions")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IODDStandardUnitDefinitionsT {
        
        private DocumentInfoT documentInfo;
        
        private UnitCollectionT unitCollection;
        
        private ExternalTextCollectionT externalTextCollection;
        
        private StampT stamp;
        
        public IODDStandardUnitDefinitionsT() {
        }
        
        public IODDStandardUnitDefinitionsT(DocumentInfoT documentInfo, UnitCollectionT unitCollection, ExternalTextCollectionT externalTextCollection, StampT stamp) {
            this.documentInfo = documentInfo;
            this.unitCollection = unitCollection;
            this.externalTextCollection = externalTextCollection;
            this.stamp = stamp;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DocumentInfo")]
        public DocumentInfoT DocumentInfo {
            get {
                return this.documentInfo;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DocumentInfo");
                }
                if ((this.documentInfo != value)) {
                    this.documentInfo = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="UnitCollection")]
        public UnitCollectionT UnitCollection {
            get {
                return this.unitCollection;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("UnitCollection");
                }
                if ((this.unitCollection != value)) {
                    this.unitCollection = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ExternalTextCollection")]
        public ExternalTextCollectionT ExternalTextCollection {
            get {
                return this.externalTextCollection;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ExternalTextCollection");
                }
                if ((this.externalTextCollection != value)) {
                    this.externalTextCollection = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Stamp")]
        public StampT Stamp {
            get {
                return this.stamp;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Stamp");
                }
                if ((this.stamp != value)) {
                    this.stamp = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="IODDStandardVariableCollectionT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="IODDStandardVariableCollectionT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IODDStandardVariableCollectionT : CollectionT {
        
        private System.Collections.Generic.List<IODDStandardVariableT> variable;
        
        public IODDStandardVariableCollectionT() {
        }
        
        public IODDStandardVariableCollectionT(System.Collections.Generic.List<IODDStandardVariableT> variable) {
            this.variable = variable;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Variable")]
        public System.Collections.Generic.List<IODDStandardVariableT> Variable {
            get {
                return this.variable;
            }
            set {
                if ((this.variable != value)) {
                    this.variable = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="IODDStandardVariableT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="IODDStandardVariableT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IODDStandardVariableT : VariableT {
        
        private bool mandatory;
        
        public IODDStandardVariableT() {
            this.mandatory = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="mandatory")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Mandatory {
            get {
                return this.mandatory;
            }
            set {
                if ((this.mandatory != value)) {
                    this.mandatory = value;
                }
            }
        }
    }
}
