namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("IODevice", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=false)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IODevice {
        
        private DocumentInfoT documentInfoField;
        
        private ProfileHeaderT profileHeaderField;
        
        private ProfileBodyT profileBodyField;
        
        private CommNetworkProfileT commNetworkProfileField;
        
        private ExternalTextCollectionT externalTextCollectionField;
        
        private StampT stampField;
        
        public IODevice() {
        }
        
        public IODevice(DocumentInfoT documentInfo, ProfileHeaderT profileHeader, ProfileBodyT profileBody, CommNetworkProfileT commNetworkProfile, ExternalTextCollectionT externalTextCollection, StampT stamp) {
            this.documentInfoField = documentInfo;
            this.profileHeaderField = profileHeader;
            this.profileBodyField = profileBody;
            this.commNetworkProfileField = commNetworkProfile;
            this.externalTextCollectionField = externalTextCollection;
            this.stampField = stamp;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DocumentInfo")]
        public DocumentInfoT DocumentInfo {
            get {
                return this.documentInfoField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DocumentInfo");
                }
                if ((object.ReferenceEquals(this.documentInfoField, value) != true)) {
                    this.documentInfoField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProfileHeader")]
        public ProfileHeaderT ProfileHeader {
            get {
                return this.profileHeaderField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ProfileHeader");
                }
                if ((object.ReferenceEquals(this.profileHeaderField, value) != true)) {
                    this.profileHeaderField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProfileBody")]
        public ProfileBodyT ProfileBody {
            get {
                return this.profileBodyField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ProfileBody");
                }
                if ((object.ReferenceEquals(this.profileBodyField, value) != true)) {
                    this.profileBodyField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CommNetworkProfile")]
        public CommNetworkProfileT CommNetworkProfile {
            get {
                return this.commNetworkProfileField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CommNetworkProfile");
                }
                if ((object.ReferenceEquals(this.commNetworkProfileField, value) != true)) {
                    this.commNetworkProfileField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExternalTextCollection")]
        public ExternalTextCollectionT ExternalTextCollection {
            get {
                return this.externalTextCollectionField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ExternalTextCollection");
                }
                if ((object.ReferenceEquals(this.externalTextCollectionField, value) != true)) {
                    this.externalTextCollectionField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Stamp")]
        public StampT Stamp {
            get {
                return this.stampField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Stamp");
                }
                if ((object.ReferenceEquals(this.stampField, value) != true)) {
                    this.stampField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("IOLinkCommNetworkProfileT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IOLinkCommNetworkProfileT : CommNetworkProfileT {
        
        private string iolinkRevisionField;
        
        private IOLinkCommNetworkProfileTTransportLayers transportLayersField;
        
        public IOLinkCommNetworkProfileT() {
            this.iolinkRevisionField = "V1.0";
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TransportLayers")]
        public IOLinkCommNetworkProfileTTransportLayers TransportLayers {
            get {
                return this.transportLayersField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TransportLayers");
                }
                if ((object.ReferenceEquals(this.transportLayersField, value) != true)) {
                    this.transportLayersField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("iolinkRevision")]
        public string IolinkRevision {
            get {
                return this.iolinkRevisionField;
            }
            set {
                if ((this.iolinkRevisionField != value)) {
                    this.iolinkRevisionField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IOLinkCommNetworkProfileTTransportLayers {
        
        private IOLinkInterfaceT physicalLayerField;
        
        public IOLinkCommNetworkProfileTTransportLayers() {
        }
        
        public IOLinkCommNetworkProfileTTransportLayers(IOLinkInterfaceT physicalLayer) {
            this.physicalLayerField = physicalLayer;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PhysicalLayer")]
        public IOLinkInterfaceT PhysicalLayer {
            get {
                return this.physicalLayerField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PhysicalLayer");
                }
                if ((object.ReferenceEquals(this.physicalLayerField, value) != true)) {
                    this.physicalLayerField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("IOLinkInterfaceT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class IOLinkInterfaceT {
        
        private IOLinkInterfaceTBaudrate baudrateField;
        
        private uint minCycleTimeField;
        
        private uint physicsField;
        
        private bool physicsFieldSpecified;
        
        private bool sioSupportedField;
        
        public IOLinkInterfaceT() {
            this.physicsField = ((uint)(2));
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("baudrate")]
        public IOLinkInterfaceTBaudrate Baudrate {
            get {
                return this.baudrateField;
            }
            set {
                if ((this.baudrateField != value)) {
                    this.baudrateField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("physics")]
        public uint Physics {
            get {
                return this.physicsField;
            }
            set {
                if ((this.physicsField != value)) {
                    this.physicsField = value;
                    this.physicsFieldSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhysicsSpecified {
            get {
                return this.physicsFieldSpecified;
            }
            set {
                if ((this.physicsFieldSpecified != value)) {
                    this.physicsFieldSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("minCycleTime")]
        public uint MinCycleTime {
            get {
                return this.minCycleTimeField;
            }
            set {
                if ((this.minCycleTimeField != value)) {
                    this.minCycleTimeField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("sioSupported")]
        public bool SioSupported {
            get {
                return this.sioSupportedField;
            }
            set {
                if ((this.sioSupportedField != value)) {
                    this.sioSupportedField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("LanguageT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrimaryLanguageT))]
    public class LanguageT {
        
        private System.Collections.Generic.List<TextDefinitionT> textField;
        
        private string langField;
        
        public LanguageT() {
        }
        
        public LanguageT(System.Collections.Generic.List<TextDefinitionT> text, string lang) {
            this.textField = text;
            this.langField = lang;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Text")]
        public System.Collections.Generic.List<TextDefinitionT> Text {
            get {
                return this.textField;
            }
            set {
                if ((object.ReferenceEquals(this.textField, value) != true)) {
                    this.textField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lang", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/XML/1998/namespace")]
        public string Lang {
            get {
                return this.langField;
            }
            set {
                if ((this.langField != value)) {
                    this.langField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("MenuCollectionT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class MenuCollectionT : CollectionT {
        
        private System.Collections.Generic.List<MenuT> menuField;
        
        public MenuCollectionT() {
        }
        
        public MenuCollectionT(System.Collections.Generic.List<MenuT> menu) {
            this.menuField = menu;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Menu")]
        public System.Collections.Generic.List<MenuT> Menu {
            get {
                return this.menuField;
            }
            set {
                if ((object.ReferenceEquals(this.menuField, value) != true)) {
                    this.menuField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("MenuSetT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class MenuSetT {
        
        private UIMenuRefSimpleT diagnosisMenuField;
        
        private UIMenuRefSimpleT identificationMenuField;
        
        private UIMenuRefSimpleT observationMenuField;
        
        private UIMenuRefSimpleT parameterMenuField;
        
        public MenuSetT() {
        }
        
        public MenuSetT(UIMenuRefSimpleT identificationMenu, UIMenuRefSimpleT parameterMenu, UIMenuRefSimpleT observationMenu, UIMenuRefSimpleT diagnosisMenu) {
            this.identificationMenuField = identificationMenu;
            this.parameterMenuField = parameterMenu;
            this.observationMenuField = observationMenu;
            this.diagnosisMenuField = diagnosisMenu;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IdentificationMenu")]
        public UIMenuRefSimpleT IdentificationMenu {
            get {
                return this.identificationMenuField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("IdentificationMenu");
                }
                if ((object.ReferenceEquals(this.identificationMenuField, value) != true)) {
                    this.identificationMenuField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ParameterMenu")]
        public UIMenuRefSimpleT ParameterMenu {
            get {
                return this.parameterMenuField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ParameterMenu");
                }
                if ((object.ReferenceEquals(this.parameterMenuField, value) != true)) {
                    this.parameterMenuField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ObservationMenu")]
        public UIMenuRefSimpleT ObservationMenu {
            get {
                return this.observationMenuField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ObservationMenu");
                }
                if ((object.ReferenceEquals(this.observationMenuField, value) != true)) {
                    this.observationMenuField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DiagnosisMenu")]
        public UIMenuRefSimpleT DiagnosisMenu {
            get {
                return this.diagnosisMenuField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DiagnosisMenu");
                }
                if ((object.ReferenceEquals(this.diagnosisMenuField, value) != true)) {
                    this.diagnosisMenuField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("MenuT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class MenuT {
        
        private TextRefT nameField;
        
        private System.Collections.Generic.List<object> itemsField;
        
        private string idField;
        
        public MenuT() {
        }
        
        public MenuT(TextRefT name, System.Collections.Generic.List<object> items, string id) {
            this.nameField = name;
            this.itemsField = items;
            this.idField = id;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public TextRefT Name {
            get {
                return this.nameField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Name");
                }
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MenuRef", typeof(UIMenuRefT))]
        [System.Xml.Serialization.XmlElementAttribute("RecordItemRef", typeof(UIRecordItemRefT))]
        [System.Xml.Serialization.XmlElementAttribute("VariableRef", typeof(UIVariableRefT))]
        public System.Collections.Generic.List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                if ((object.ReferenceEquals(this.itemsField, value) != true)) {
                    this.itemsField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", DataType="token")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField != value)) {
                    this.idField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("NumberT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UIntegerT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Float32T))]
    public abstract class NumberT : SimpleDatatypeT {
        
        public NumberT() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("ObjectT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataItemT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractVariableT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VariableT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IODDStandardVariableT))]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ObjectT {
        
        private string idField;
        
        public ObjectT() {
        }
        
        public ObjectT(string id) {
            this.idField = id;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id", DataType="token")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField != value)) {
                    this.idField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("OctetStringT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OctetStringT : SimpleDatatypeT {
        
        private byte fixedLengthField;
        
        public OctetStringT() {
        }
        
        public OctetStringT(byte fixedLength) {
            this.fixedLengthField = fixedLength;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fixedLength")]
        public byte FixedLength {
            get {
                return this.fixedLengthField;
            }
            set {
                if ((this.fixedLengthField != value)) {
                    this.fixedLengthField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("PrimaryLanguageT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    public class PrimaryLanguageT : LanguageT {
        
        public PrimaryLanguageT() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("ProcessDataCollectionT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ProcessDataCollectionT : CollectionT {
        
        private System.Collections.Generic.List<ProcessDataT> processDataField;
        
        public ProcessDataCollectionT() {
        }
        
        public ProcessDataCollectionT(System.Collections.Generic.List<ProcessDataT> processData) {
            this.processDataField = processData;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProcessData")]
        public System.Collections.Generic.List<ProcessDataT> ProcessData {
            get {
                return this.processDataField;
            }
            set {
                if ((object.ReferenceEquals(this.processDataField, value) != true)) {
                    this.processDataField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("ProcessDataInUnionT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    public class ProcessDataInUnionT : ProcessDataUnionT {
        
        public ProcessDataInUnionT() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("ProcessDataItemT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ProcessDataItemT : DataItemT {
        
        private TextRefT nameField;
        
        private ushort bitLengthField;
        
        public ProcessDataItemT() {
        }
        
        public ProcessDataItemT(TextRefT name, ushort bitLength) {
            this.nameField = name;
            this.bitLengthField = bitLength;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public TextRefT Name {
            get {
                return this.nameField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Name");
                }
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("bitLength")]
        public ushort BitLength {
            get {
                return this.bitLengthField;
            }
            set {
                if ((this.bitLengthField != value)) {
                    this.bitLengthField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("ProcessDataOutUnionT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    public class ProcessDataOutUnionT : ProcessDataUnionT {
        
        public ProcessDataOutUnionT() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("ProcessDataT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ProcessDataT : ObjectT {
        
        private ConditionT conditionField;
        
        private ProcessDataItemT processDataInField;
        
        private ProcessDataItemT processDataOutField;
        
        public ProcessDataT() {
        }
        
        public ProcessDataT(ConditionT condition, ProcessDataItemT processDataIn, ProcessDataItemT processDataOut) {
            this.conditionField = condition;
            this.processDataInField = processDataIn;
            this.processDataOutField = processDataOut;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Condition")]
        public ConditionT Condition {
            get {
                return this.conditionField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Condition");
                }
                if ((object.ReferenceEquals(this.conditionField, value) != true)) {
                    this.conditionField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProcessDataIn")]
        public ProcessDataItemT ProcessDataIn {
            get {
                return this.processDataInField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ProcessDataIn");
                }
                if ((object.ReferenceEquals(this.processDataInField, value) != true)) {
                    this.processDataInField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ProcessDataOut")]
        public ProcessDataItemT ProcessDataOut {
            get {
                return this.processDataOutField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ProcessDataOut");
                }
                if ((object.ReferenceEquals(this.processDataOutField, value) != true)) {
                    this.processDataOutField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("ProcessDataUnionT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataInUnionT))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessDataOutUnionT))]
    public class ProcessDataUnionT : DatatypeT {
        
        public ProcessDataUnionT() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11")]
    [System.Xml.Serialization.XmlRootAttribute("ProfileBodyT", Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ProfileBodyT {
        
        private DeviceFunctionT deviceFunctionField;
        
        private DeviceIdentityT deviceIdentityField;
        
        public ProfileBodyT() {
        }
        
        public ProfileBodyT(DeviceIdentityT deviceIdentity, DeviceFunctionT deviceFunction) {
            this.deviceIdentityField = deviceIdentity;
            this.deviceFunctionField = deviceFunction;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceIdentity")]
        public DeviceIdentityT DeviceIdentity {
            get {
                return this.deviceIdentityField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DeviceIdentity");
                }
                if ((object.ReferenceEquals(this.deviceIdentityField, value) != true)) {
                    this.deviceIdentityField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceFunction")]
        public DeviceFunctionT DeviceFunction {
            get {
                return this.deviceFunctionField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DeviceFunction");
                }
                if ((object.ReferenceEquals(this.deviceFunctionField, value) != true)) {
                    this.deviceFunctionField = value;
                }
            }
        }
    }
}
