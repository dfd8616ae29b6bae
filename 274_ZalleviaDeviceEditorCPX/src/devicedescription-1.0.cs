namespace Zallevia.DeviceEditorCPX {
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="StringRefType")]
    [System.Xml.Serialization.XmlRootAttribute("StringRefType", Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class StringRefType {
        private string name;
        private string value;
        
        public StringRefType() {
        }
        
        public StringRefType(string name, string value) {
            this.name = name;
            this.value = value;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN", AttributeName="name")]
        public string Name {
            get {
                return this.name;
            }
            set {
                if ((name != value)) {
                    name = value;
                }
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeFixed")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorTypeFixed {
        private System.Collections.Generic.List<ConnectorTypeFixedModule> module;
        
        public ConnectorTypeFixed() {
        }
        
        public ConnectorTypeFixed(System.Collections.Generic.List<ConnectorTypeFixedModule> module) {
            this.module = module;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Module", Order=0)]
        public System.Collections.Generic.List<ConnectorTypeFixedModule> Module {
            get {
                return this.module;
            }
            set {
                if ((module != value)) {
                    module = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeFixedModule")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorTypeFixedModule : DeviceRefType {
        private string basename;
        
        public ConnectorTypeFixedModule() {
            Basename = "$(DeviceName)";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="basename")]
        [System.ComponentModel.DefaultValueAttribute("$(DeviceName)")]
        public string Basename {
            get {
                return this.basename;
            }
            set {
                if ((basename != value)) {
                    basename = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DeviceRefType")]
    [System.Xml.Serialization.XmlRootAttribute("DeviceRefType", Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DeviceRefType {
        private object item;
        
        public DeviceRefType() {
        }

        public DeviceRefType(object item) {
            this.item = item;
        }

        [System.Xml.Serialization.XmlElementAttribute("DeviceIdentification", typeof(DeviceRefTypeDeviceIdentification), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("LocalModuleId", typeof(string), Order=0)]
        public object Item {
            get {
                return this.item;
            }
            set {
                if ((item != value)) {
                    item = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DeviceRefTypeDeviceIdentification")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DeviceRefTypeDeviceIdentification {
        private int deviceType;
        private string deviceId;
        private string version;
        
        public DeviceRefTypeDeviceIdentification() {
        }
        
        public DeviceRefTypeDeviceIdentification(int deviceType, string deviceId, string version) {
            this.deviceType = deviceType;
            this.deviceId = deviceId;
            this.version = version;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="deviceType")]
        public int DeviceType {
            get {
                return this.deviceType;
            }
            set {
                if ((deviceType != value)) {
                    deviceType = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="deviceId")]
        public string DeviceId {
            get {
                return this.deviceId;
            }
            set {
                if ((deviceId != value)) {
                    deviceId = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="version")]
        public string Version {
            get {
                return this.version;
            }
            set {
                if ((version != value)) {
                    version = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeSlot")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorTypeSlot {
        private System.Collections.Generic.List<ConnectorTypeSlotDefaultModule> defaultModule;
        private int count;
        private bool allowEmpty;
        
        public ConnectorTypeSlot() {
            Count = 1;
            AllowEmpty = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DefaultModule", Order=0)]
        public System.Collections.Generic.List<ConnectorTypeSlotDefaultModule> DefaultModule {
            get {
                return this.defaultModule;
            }
            set {
                if ((defaultModule != value)) {
                    defaultModule = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="count")]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int Count {
            get {
                return this.count;
            }
            set {
                if ((count != value)) {
                    count = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="allowEmpty")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool AllowEmpty {
            get {
                return this.allowEmpty;
            }
            set {
                if ((allowEmpty != value)) {
                    allowEmpty = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeSlotDefaultModule")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorTypeSlotDefaultModule : DeviceRefType {
        private string basename;
        
        public ConnectorTypeSlotDefaultModule() {
            Basename = "$(DeviceName)";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="basename")]
        [System.ComponentModel.DefaultValueAttribute("$(DeviceName)")]
        public string Basename {
            get {
                return this.basename;
            }
            set {
                if ((basename != value)) {
                    basename = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeVar")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorTypeVar {
        private string max;
        
        public ConnectorTypeVar() {
            Max = "unbounded";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="max")]
        [System.ComponentModel.DefaultValueAttribute("unbounded")]
        public string Max {
            get {
                return this.max;
            }
            set {
                if ((max != value)) {
                    max = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ParameterType")]
    [System.Xml.Serialization.XmlRootAttribute("ParameterType", Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ParameterType {
        private ParameterTypeAttributes attributes;
        private System.Collections.Generic.List<Zallevia.DeviceEditorCPX.ValueType> @default;
        private StringRefType name;
        private StringRefType unit;
        private StringRefType description;
        private string filterFlags;
        private CustomType custom;
        private System.Collections.Generic.List<Zallevia.DeviceEditorCPX.ValueType> defaultMapping;
        private System.Collections.Generic.List<System.Xml.XmlElement> any;
        private uint parameterId;
        private string type;
        
        public ParameterType() {
        }
        
        public ParameterType(ParameterTypeAttributes attributes, System.Collections.Generic.List<Zallevia.DeviceEditorCPX.ValueType> @default, StringRefType name, StringRefType unit, StringRefType description, string filterFlags, CustomType custom, System.Collections.Generic.List<Zallevia.DeviceEditorCPX.ValueType> defaultMapping, System.Collections.Generic.List<System.Xml.XmlElement> any, uint parameterId, string type) {
            this.attributes = attributes;
            this.@default = @default;
            this.name = name;
            this.unit = unit;
            this.description = description;
            this.filterFlags = filterFlags;
            this.custom = custom;
            this.defaultMapping = defaultMapping;
            this.any = any;
            this.parameterId = parameterId;
            this.type = type;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Attributes")]
        public ParameterTypeAttributes Attributes {
            get {
                return this.attributes;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Attributes");
                }
                if ((attributes != value)) {
                    attributes = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Default", Order=1)]
        public System.Collections.Generic.List<Zallevia.DeviceEditorCPX.ValueType> Default {
            get {
                return this.@default;
            }
            set {
                if ((@default != value)) {
                    @default = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="Name")]
        public StringRefType Name {
            get {
                return this.name;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Name");
                }
                if ((name != value)) {
                    name = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="Unit")]
        public StringRefType Unit {
            get {
                return this.unit;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Unit");
                }
                if ((unit != value)) {
                    unit = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, ElementName="Description")]
        public StringRefType Description {
            get {
                return this.description;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Description");
                }
                if ((description != value)) {
                    description = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKENS", Order=5, ElementName="FilterFlags")]
        public string FilterFlags {
            get {
                return this.filterFlags;
            }
            set {
                if ((filterFlags != value)) {
                    filterFlags = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, ElementName="Custom")]
        public CustomType Custom {
            get {
                return this.custom;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Custom");
                }
                if ((custom != value)) {
                    custom = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DefaultMapping", Order=7)]
        public System.Collections.Generic.List<Zallevia.DeviceEditorCPX.ValueType> DefaultMapping {
            get {
                return this.defaultMapping;
            }
            set {
                if ((defaultMapping != value)) {
                    defaultMapping = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=8)]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this.any;
            }
            set {
                if ((any != value)) {
                    any = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ParameterId")]
        public uint ParameterId {
            get {
                return this.parameterId;
            }
            set {
                if ((parameterId != value)) {
                    parameterId = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="type")]
        public string Type {
            get {
                return this.type;
            }
            set {
                if ((type != value)) {
                    type = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ParameterTypeAttributes")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ParameterTypeAttributes {
        private System.Collections.Generic.List<System.Xml.XmlElement> any;
        private bool alwaysmapping;
        private ParameterTypeAttributesOnlineaccess onlineaccess;
        private ParameterTypeAttributesOfflineaccess offlineaccess;
        private bool download;
        private bool functional;
        private ParameterTypeAttributesChannel channel;
        private bool channelSpecified;
        private bool createDownloadStructure;
        private bool createInHostConnector;
        private bool createInChildConnector;
        private bool onlineparameter;
        private bool noManualAddress;
        
        public ParameterTypeAttributes() {
            Alwaysmapping = false;
            Onlineaccess = ParameterTypeAttributesOnlineaccess.Readwrite;
            Offlineaccess = ParameterTypeAttributesOfflineaccess.Readwrite;
            Download = true;
            Functional = false;
            CreateDownloadStructure = true;
            CreateInHostConnector = false;
            CreateInChildConnector = false;
            Onlineparameter = false;
            NoManualAddress = false;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this.any;
            }
            set {
                if ((any != value)) {
                    any = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="alwaysmapping")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Alwaysmapping {
            get {
                return this.alwaysmapping;
            }
            set {
                if ((alwaysmapping != value)) {
                    alwaysmapping = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="onlineaccess")]
        [System.ComponentModel.DefaultValueAttribute(ParameterTypeAttributesOnlineaccess.Readwrite)]
        public ParameterTypeAttributesOnlineaccess Onlineaccess {
            get {
                return this.onlineaccess;
            }
            set {
                if ((onlineaccess != value)) {
                    onlineaccess = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="offlineaccess")]
        [System.ComponentModel.DefaultValueAttribute(ParameterTypeAttributesOfflineaccess.Readwrite)]
        public ParameterTypeAttributesOfflineaccess Offlineaccess {
            get {
                return this.offlineaccess;
            }
            set {
                if ((offlineaccess != value)) {
                    offlineaccess = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="download")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Download {
            get {
                return this.download;
            }
            set {
                if ((download != value)) {
                    download = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="functional")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Functional {
            get {
                return this.functional;
            }
            set {
                if ((functional != value)) {
                    functional = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="channel")]
        public ParameterTypeAttributesChannel Channel {
            get {
                return this.channel;
            }
            set {
                if ((channel != value)) {
                    channel = value;
                    channelSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChannelSpecified {
            get {
                return this.channelSpecified;
            }
            set {
                if ((channelSpecified != value)) {
                    channelSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="createDownloadStructure")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool CreateDownloadStructure {
            get {
                return this.createDownloadStructure;
            }
            set {
                if ((createDownloadStructure != value)) {
                    createDownloadStructure = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="createInHostConnector")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CreateInHostConnector {
            get {
                return this.createInHostConnector;
            }
            set {
                if ((createInHostConnector != value)) {
                    createInHostConnector = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="createInChildConnector")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CreateInChildConnector {
            get {
                return this.createInChildConnector;
            }
            set {
                if ((createInChildConnector != value)) {
                    createInChildConnector = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="onlineparameter")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Onlineparameter {
            get {
                return this.onlineparameter;
            }
            set {
                if ((onlineparameter != value)) {
                    onlineparameter = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="noManualAddress")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoManualAddress {
            get {
                return this.noManualAddress;
            }
            set {
                if ((noManualAddress != value)) {
                    noManualAddress = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ValueType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ValueType {
        private System.Collections.Generic.List<ValueTypeElement> element;
        private System.Collections.Generic.List<string> text;
        
        public ValueType() {
        }
        
        public ValueType(System.Collections.Generic.List<ValueTypeElement> element, System.Collections.Generic.List<string> text) {
            this.element = element;
            this.text = text;
        }

        [System.Xml.Serialization.XmlElementAttribute("Element", Order=0)]
        public System.Collections.Generic.List<ValueTypeElement> Element {
            get {
                return this.element;
            }
            set {
                if ((element != value)) {
                    element = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public System.Collections.Generic.List<string> Text {
            get {
                return this.text;
            }
            set {
                if ((text != value)) {
                    text = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ValueTypeElement")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ValueTypeElement : Zallevia.DeviceEditorCPX.ValueType {
        private string name;
        
        public ValueTypeElement() {
        }
        
        public ValueTypeElement(string name) {
            this.name = name;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NCName", AttributeName="name")]
        public string Name {
            get {
                return this.name;
            }
            set {
                if ((name != value)) {
                    name = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="CustomType")]
    [System.Xml.Serialization.XmlRootAttribute("CustomType", Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CustomType {
        private System.Collections.Generic.List<System.Xml.XmlElement> any;
        
        public CustomType() {
        }
        
        public CustomType(System.Collections.Generic.List<System.Xml.XmlElement> any) {
            this.any = any;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
        public System.Collections.Generic.List<System.Xml.XmlElement> Any {
            get {
                return this.any;
            }
            set {
                if ((any != value)) {
                    any = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ParameterSectionType")]
    [System.Xml.Serialization.XmlRootAttribute("ParameterSectionType", Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ParameterSectionType {
        private StringRefType name;
        private StringRefType description;
        private object[] items;
        
        public ParameterSectionType() {
        }
        
        public ParameterSectionType(StringRefType name, StringRefType description, object[] items) {
            this.name = name;
            this.description = description;
            this.items = items;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="Name")]
        public StringRefType Name {
            get {
                return this.name;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Name");
                }
                if ((name != value)) {
                    name = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="Description")]
        public StringRefType Description {
            get {
                return this.description;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Description");
                }
                if ((description != value)) {
                    description = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Parameter", typeof(ParameterType), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("ParameterSection", typeof(ParameterSectionType), Order=2)]
        public object[] Items {
            get {
                return this.items;
            }
            set {
                if ((items != value)) {
                    items = value;
                }
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DriverInfoType")]
    [System.Xml.Serialization.XmlRootAttribute("DriverInfoType", Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true)]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DriverInfoType {
        private System.Collections.Generic.List<DriverInfoTypeRequiredCyclicTask> requiredCyclicTask;
        private System.Collections.Generic.List<DriverInfoTypeRequiredExternalEventTask> requiredExternalEventTask;
        private System.Collections.Generic.List<DriverInfoTypeRequiredLib> requiredLib;
        private DriverInfoTypeScan scan;
        private System.Collections.Generic.List<DriverInfoTypeRequiredLibEx> requiredLibEx;
        private bool needsBusCycle;
        private StopResetBehaviourType stopResetBehaviour;
        private bool stopResetBehaviourSpecified;
        private string stopResetBehaviourUserProgram;
        private bool updateIosInStop;
        private string defaultBusCycleTask;
        private bool useSlowestTask;
        private bool needsBusCycleBeforeReadInputs;
        
        public DriverInfoType() {
            NeedsBusCycle = false;
            UpdateIosInStop = false;
            UseSlowestTask = false;
            NeedsBusCycleBeforeReadInputs = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RequiredCyclicTask", Order=0)]
        public System.Collections.Generic.List<DriverInfoTypeRequiredCyclicTask> RequiredCyclicTask {
            get {
                return this.requiredCyclicTask;
            }
            set {
                if ((requiredCyclicTask != value)) {
                    requiredCyclicTask = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RequiredExternalEventTask", Order=1)]
        public System.Collections.Generic.List<DriverInfoTypeRequiredExternalEventTask> RequiredExternalEventTask {
            get {
                return this.requiredExternalEventTask;
            }
            set {
                if ((requiredExternalEventTask != value)) {
                    requiredExternalEventTask = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RequiredLib", Order=2)]
        public System.Collections.Generic.List<DriverInfoTypeRequiredLib> RequiredLib {
            get {
                return this.requiredLib;
            }
            set {
                if ((requiredLib != value)) {
                    requiredLib = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="Scan")]
        public DriverInfoTypeScan Scan {
            get {
                return this.scan;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Scan");
                }
                if ((scan != value)) {
                    scan = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RequiredLibEx", Order=4)]
        public System.Collections.Generic.List<DriverInfoTypeRequiredLibEx> RequiredLibEx {
            get {
                return this.requiredLibEx;
            }
            set {
                if ((requiredLibEx != value)) {
                    requiredLibEx = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="needsBusCycle")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NeedsBusCycle {
            get {
                return this.needsBusCycle;
            }
            set {
                if ((needsBusCycle != value)) {
                    needsBusCycle = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StopResetBehaviour")]
        public StopResetBehaviourType StopResetBehaviour {
            get {
                return this.stopResetBehaviour;
            }
            set {
                if ((stopResetBehaviour != value)) {
                    stopResetBehaviour = value;
                    StopResetBehaviourSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopResetBehaviourSpecified {
            get {
                return this.stopResetBehaviourSpecified;
            }
            set {
                if ((stopResetBehaviourSpecified != value)) {
                    stopResetBehaviourSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="StopResetBehaviourUserProgram")]
        public string StopResetBehaviourUserProgram {
            get {
                return this.stopResetBehaviourUserProgram;
            }
            set {
                if ((stopResetBehaviourUserProgram != value)) {
                    stopResetBehaviourUserProgram = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="UpdateIosInStop")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool UpdateIosInStop {
            get {
                return this.updateIosInStop;
            }
            set {
                if ((updateIosInStop != value)) {
                    updateIosInStop = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="defaultBusCycleTask")]
        public string DefaultBusCycleTask {
            get {
                return this.defaultBusCycleTask;
            }
            set {
                if ((defaultBusCycleTask != value)) {
                    defaultBusCycleTask = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="useSlowestTask")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool UseSlowestTask {
            get {
                return this.useSlowestTask;
            }
            set {
                if ((useSlowestTask != value)) {
                    useSlowestTask = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="needsBusCycleBeforeReadInputs")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NeedsBusCycleBeforeReadInputs {
            get {
                return this.needsBusCycleBeforeReadInputs;
            }
            set {
                if ((needsBusCycleBeforeReadInputs != value)) {
                    needsBusCycleBeforeReadInputs = value;
                }
            }
        }
    }
}
