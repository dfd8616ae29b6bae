namespace Zallevia.DeviceEditorCPX {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DriverInfoTypeRequiredCyclicTask")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DriverInfoTypeRequiredCyclicTask {
        
        private System.Collections.Generic.List<string> taskpouField;
        
        private string tasknameField;
        
        private string priorityField;
        
        private string cycletimeField;
        
        private bool implicitField;
        
        private bool withinspstimeslicingField;
        
        private bool watchdogEnabledField;
        
        private string watchdogTimeField;
        
        private string watchdogTimeUnitField;
        
        private string watchdogSensitivityField;

        public DriverInfoTypeRequiredCyclicTask() {
            this.Implicit = false;
            this.Withinspstimeslicing = true;
            this.WatchdogEnabled = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("taskpou", Order = 0)]
        public System.Collections.Generic.List<string> Taskpou {
            get {
                return this.taskpouField;
            }
            set {
                if ((this.taskpouField != value)) {
                        this.taskpouField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "taskname")]
        public string Taskname {
            get {
                return this.tasknameField;
            }
            set {
                if ((this.tasknameField != value)) {
                        this.tasknameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer", AttributeName = "priority")]
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                if ((this.priorityField != value)) {
                        this.priorityField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "cycletime")]
        public string Cycletime {
            get {
                return this.cycletimeField;
            }
            set {
                if ((this.cycletimeField != value)) {
                        this.cycletimeField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "implicit")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Implicit {
            get {
                return this.implicitField;
            }
            set {
                if ((this.implicitField != value)) {
                        this.implicitField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "withinspstimeslicing")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Withinspstimeslicing {
            get {
                return this.withinspstimeslicingField;
            }
            set {
                if ((this.withinspstimeslicingField != value)) {
                        this.withinspstimeslicingField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "watchdogEnabled")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool WatchdogEnabled {
            get {
                return this.watchdogEnabledField;
            }
            set {
                if ((this.watchdogEnabledField != value)) {
                        this.watchdogEnabledField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "watchdogTime")]
        public string WatchdogTime {
            get {
                return this.watchdogTimeField;
            }
            set {
                if ((this.watchdogTimeField != value)) {
                        this.watchdogTimeField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "watchdogTimeUnit")]
        public string WatchdogTimeUnit {
            get {
                return this.watchdogTimeUnitField;
            }
            set {
                if ((this.watchdogTimeUnitField != value)) {
                        this.watchdogTimeUnitField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "watchdogSensitivity")]
        public string WatchdogSensitivity {
            get {
                return this.watchdogSensitivityField;
            }
            set {
                if ((this.watchdogSensitivityField != value)) {
                        this.watchdogSensitivityField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DriverInfoTypeRequiredExternalEventTask")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DriverInfoTypeRequiredExternalEventTask {
        
        private System.Collections.Generic.List<string> taskpouField;
        
        private string tasknameField;
        
        private string eventField;
        
        private bool implicitField;
        
        private bool withinspstimeslicingField;
        
        private bool watchdogEnabledField;
        
        private string watchdogTimeField;
        
        private string watchdogTimeUnitField;
        
        private string watchdogSensitivityField;

        public DriverInfoTypeRequiredExternalEventTask() {
            this.Implicit = false;
            this.Withinspstimeslicing = true;
            this.WatchdogEnabled = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("taskpou", Order = 0)]
        public System.Collections.Generic.List<string> Taskpou {
            get {
                return this.taskpouField;
            }
            set {
                if ((this.taskpouField != value)) {
                        this.taskpouField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "taskname")]
        public string Taskname {
            get {
                return this.tasknameField;
            }
            set {
                if ((this.tasknameField != value)) {
                        this.tasknameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "event")]
        public string Event {
            get {
                return this.eventField;
            }
            set {
                if ((this.eventField != value)) {
                        this.eventField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "implicit")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Implicit {
            get {
                return this.implicitField;
            }
            set {
                if ((this.implicitField != value)) {
                        this.implicitField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "withinspstimeslicing")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Withinspstimeslicing {
            get {
                return this.withinspstimeslicingField;
            }
            set {
                if ((this.withinspstimeslicingField != value)) {
                        this.withinspstimeslicingField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "watchdogEnabled")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool WatchdogEnabled {
            get {
                return this.watchdogEnabledField;
            }
            set {
                if ((this.watchdogEnabledField != value)) {
                        this.watchdogEnabledField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "watchdogTime")]
        public string WatchdogTime {
            get {
                return this.watchdogTimeField;
            }
            set {
                if ((this.watchdogTimeField != value)) {
                        this.watchdogTimeField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "watchdogTimeUnit")]
        public string WatchdogTimeUnit {
            get {
                return this.watchdogTimeUnitField;
            }
            set {
                if ((this.watchdogTimeUnitField != value)) {
                        this.watchdogTimeUnitField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "watchdogSensitivity")]
        public string WatchdogSensitivity {
            get {
                return this.watchdogSensitivityField;
            }
            set {
                if ((this.watchdogSensitivityField != value)) {
                        this.watchdogSensitivityField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DriverInfoTypeRequiredLib")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DriverInfoTypeRequiredLib {
        
        private System.Collections.Generic.List<FBInstanceType> fBInstanceField;
        
        private string libnameField;
        
        private string vendorField;
        
        private string versionField;
        
        private string identifierField;
        
        private string placeholderlibField;
        
        private bool loadAsSystemLibraryField;

        public DriverInfoTypeRequiredLib() {
            this.LoadAsSystemLibrary = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FBInstance", Order = 0)]
        public System.Collections.Generic.List<FBInstanceType> FBInstance {
            get {
                return this.fBInstanceField;
            }
            set {
                if ((this.fBInstanceField != value)) {
                        this.fBInstanceField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "libname")]
        public string Libname {
            get {
                return this.libnameField;
            }
            set {
                if ((this.libnameField != value)) {
                        this.libnameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "vendor")]
        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                if ((this.vendorField != value)) {
                        this.vendorField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "version")]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                if ((this.versionField != value)) {
                        this.versionField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "identifier")]
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                if ((this.identifierField != value)) {
                        this.identifierField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "placeholderlib")]
        public string Placeholderlib {
            get {
                return this.placeholderlibField;
            }
            set {
                if ((this.placeholderlibField != value)) {
                        this.placeholderlibField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "loadAsSystemLibrary")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool LoadAsSystemLibrary {
            get {
                return this.loadAsSystemLibraryField;
            }
            set {
                if ((this.loadAsSystemLibraryField != value)) {
                        this.loadAsSystemLibraryField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="FBInstanceType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true, ElementName="FBInstanceType")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FBInstanceType {
        
        private FBInstanceTypeInitialize initializeField;
        
        private System.Collections.Generic.List<FBInstanceTypeCyclicCall> cyclicCallField;
        
        private string fbnameField;
        
        private string basenameField;
        
        private FBInstanceTypeLocation locationField;
        
        private bool locationFieldSpecified;

        public FBInstanceType() {
            this.Basename = "$(DeviceName)";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, ElementName = "Initialize")]
        public FBInstanceTypeInitialize Initialize {
            get {
                return this.initializeField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Initialize");
                }
                if ((this.initializeField != value)) {
                        this.initializeField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CyclicCall", Order = 1)]
        public System.Collections.Generic.List<FBInstanceTypeCyclicCall> CyclicCall {
            get {
                return this.cyclicCallField;
            }
            set {
                if ((this.cyclicCallField != value)) {
                        this.cyclicCallField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "fbname")]
        public string Fbname {
            get {
                return this.fbnameField;
            }
            set {
                if ((this.fbnameField != value)) {
                        this.fbnameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "basename")]
        [System.ComponentModel.DefaultValueAttribute("$(DeviceName)")]
        public string Basename {
            get {
                return this.basenameField;
            }
            set {
                if ((this.basenameField != value)) {
                        this.basenameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "location")]
        public FBInstanceTypeLocation Location {
            get {
                return this.locationField;
            }
            set {
                if ((this.locationField != value)) {
                        this.locationField = value;
                        this.LocationSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocationSpecified {
            get {
                return this.locationFieldSpecified;
            }
            set {
                if ((this.locationFieldSpecified != value)) {
                        this.locationFieldSpecified = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="FBInstanceTypeInitialize")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FBInstanceTypeInitialize {
        
        private string methodNameField;

        public FBInstanceTypeInitialize() {
        }

        public FBInstanceTypeInitialize(string methodName) {
            this.methodNameField = methodName;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "methodName")]
        public string MethodName {
            get {
                return this.methodNameField;
            }
            set {
                if ((this.methodNameField != value)) {
                        this.methodNameField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="FBInstanceTypeCyclicCall")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FBInstanceTypeCyclicCall {
        
        private string methodnameField;
        
        private FBInstanceTypeCyclicCallWhentocall whentocallField;
        
        private string taskField;

        public FBInstanceTypeCyclicCall() {
            this.Task = "#eachtask";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "methodname")]
        public string Methodname {
            get {
                return this.methodnameField;
            }
            set {
                if ((this.methodnameField != value)) {
                        this.methodnameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "whentocall")]
        public FBInstanceTypeCyclicCallWhentocall Whentocall {
            get {
                return this.whentocallField;
            }
            set {
                if ((this.whentocallField != value)) {
                        this.whentocallField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "task")]
        [System.ComponentModel.DefaultValueAttribute("#eachtask")]
        public string Task {
            get {
                return this.taskField;
            }
            set {
                if ((this.taskField != value)) {
                        this.taskField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DriverInfoTypeScan")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DriverInfoTypeScan {
        
        private bool supportedField;
        
        private bool nominateField;
        
        private bool identifyField;
        
        private bool uploadDescriptionField;

        public DriverInfoTypeScan() {
            this.Supported = false;
            this.Nominate = false;
            this.Identify = false;
            this.UploadDescription = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "supported")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Supported {
            get {
                return this.supportedField;
            }
            set {
                if ((this.supportedField != value)) {
                        this.supportedField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "nominate")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Nominate {
            get {
                return this.nominateField;
            }
            set {
                if ((this.nominateField != value)) {
                        this.nominateField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "identify")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Identify {
            get {
                return this.identifyField;
            }
            set {
                if ((this.identifyField != value)) {
                        this.identifyField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "uploadDescription")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool UploadDescription {
            get {
                return this.uploadDescriptionField;
            }
            set {
                if ((this.uploadDescriptionField != value)) {
                        this.uploadDescriptionField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DriverInfoTypeRequiredLibEx")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DriverInfoTypeRequiredLibEx {
        
        private System.Collections.Generic.List<FBInstanceType> fBInstanceField;
        
        private string libnameField;
        
        private string vendorField;
        
        private string versionField;
        
        private string identifierField;
        
        private string clientField;
        
        private string placeholderlibField;
        
        private bool loadAsSystemLibraryField;

        public DriverInfoTypeRequiredLibEx() {
            this.LoadAsSystemLibrary = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FBInstance", Order = 0)]
        public System.Collections.Generic.List<FBInstanceType> FBInstance {
            get {
                return this.fBInstanceField;
            }
            set {
                if ((this.fBInstanceField != value)) {
                        this.fBInstanceField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "libname")]
        public string Libname {
            get {
                return this.libnameField;
            }
            set {
                if ((this.libnameField != value)) {
                        this.libnameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "vendor")]
        public string Vendor {
            get {
                return this.vendorField;
            }
            set {
                if ((this.vendorField != value)) {
                        this.vendorField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "version")]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                if ((this.versionField != value)) {
                        this.versionField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "identifier")]
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                if ((this.identifierField != value)) {
                        this.identifierField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "client")]
        public string Client {
            get {
                return this.clientField;
            }
            set {
                if ((this.clientField != value)) {
                        this.clientField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "placeholderlib")]
        public string Placeholderlib {
            get {
                return this.placeholderlibField;
            }
            set {
                if ((this.placeholderlibField != value)) {
                        this.placeholderlibField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "loadAsSystemLibrary")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool LoadAsSystemLibrary {
            get {
                return this.loadAsSystemLibraryField;
            }
            set {
                if ((this.loadAsSystemLibraryField != value)) {
                        this.loadAsSystemLibraryField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeClient")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorTypeClient {
        
        private string nameField;
        
        private uint maxinputsizeField;
        
        private bool maxinputsizeFieldSpecified;
        
        private uint maxoutputsizeField;
        
        private bool maxoutputsizeFieldSpecified;
        
        private uint maxinoutputsizeField;
        
        private bool maxinoutputsizeFieldSpecified;
        
        private string clienttypeguidField;
        
        private string clientconnectorinterfaceField;
        
        private int clientconnectoridField;

        public ConnectorTypeClient() {
            this.Clientconnectorid = -1;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((this.nameField != value)) {
                        this.nameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "maxinputsize")]
        public uint Maxinputsize {
            get {
                return this.maxinputsizeField;
            }
            set {
                if ((this.maxinputsizeField != value)) {
                        this.maxinputsizeField = value;
                        this.MaxinputsizeSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxinputsizeSpecified {
            get {
                return this.maxinputsizeFieldSpecified;
            }
            set {
                if ((this.maxinputsizeFieldSpecified != value)) {
                        this.maxinputsizeFieldSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "maxoutputsize")]
        public uint Maxoutputsize {
            get {
                return this.maxoutputsizeField;
            }
            set {
                if ((this.maxoutputsizeField != value)) {
                        this.maxoutputsizeField = value;
                        this.MaxoutputsizeSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxoutputsizeSpecified {
            get {
                return this.maxoutputsizeFieldSpecified;
            }
            set {
                if ((this.maxoutputsizeFieldSpecified != value)) {
                        this.maxoutputsizeFieldSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "maxinoutputsize")]
        public uint Maxinoutputsize {
            get {
                return this.maxinoutputsizeField;
            }
            set {
                if ((this.maxinoutputsizeField != value)) {
                        this.maxinoutputsizeField = value;
                        this.MaxinoutputsizeSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxinoutputsizeSpecified {
            get {
                return this.maxinoutputsizeFieldSpecified;
            }
            set {
                if ((this.maxinoutputsizeFieldSpecified != value)) {
                        this.maxinoutputsizeFieldSpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "clienttypeguid")]
        public string Clienttypeguid {
            get {
                return this.clienttypeguidField;
            }
            set {
                if ((this.clienttypeguidField != value)) {
                        this.clienttypeguidField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "clientconnectorinterface")]
        public string Clientconnectorinterface {
            get {
                return this.clientconnectorinterfaceField;
            }
            set {
                if ((this.clientconnectorinterfaceField != value)) {
                        this.clientconnectorinterfaceField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "clientconnectorid")]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public int Clientconnectorid {
            get {
                return this.clientconnectoridField;
            }
            set {
                if ((this.clientconnectoridField != value)) {
                        this.clientconnectoridField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeAdditionalInterface")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorTypeAdditionalInterface {
        
        private string interfaceField;

        public ConnectorTypeAdditionalInterface() {
        }

        public ConnectorTypeAdditionalInterface(string @interface) {
            this.interfaceField = @interface;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "interface")]
        public string Interface {
            get {
                return this.interfaceField;
            }
            set {
                if ((this.interfaceField != value)) {
                        this.interfaceField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeConstraint")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConnectorTypeConstraint : DeviceRefType {
        
        private uint maxNumberField;
        
        private bool checkRecursiveField;

        public ConnectorTypeConstraint() {
            this.CheckRecursive = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "MaxNumber")]
        public uint MaxNumber {
            get {
                return this.maxNumberField;
            }
            set {
                if ((this.maxNumberField != value)) {
                        this.maxNumberField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "CheckRecursive")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CheckRecursive {
            get {
                return this.checkRecursiveField;
            }
            set {
                if ((this.checkRecursiveField != value)) {
                        this.checkRecursiveField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ParameterListType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true, ElementName="ParameterListType")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ParameterListType {
        
        private object[] itemsField;

        public ParameterListType() {
        }

        public ParameterListType(object[] items) {
            this.itemsField = items;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Parameter", typeof(ParameterType), Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("ParameterSection", typeof(ParameterSectionType), Order = 0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                if ((this.itemsField != value)) {
                        this.itemsField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="FileRefType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true, ElementName="FileRefType")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FileRefType {
        
        private string nameField;
        
        private string valueField;

        public FileRefType() {
        }

        public FileRefType(string name, string value) {
            this.nameField = name;
            this.valueField = value;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN", AttributeName = "name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((this.nameField != value)) {
                        this.nameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                if ((this.valueField != value)) {
                        this.valueField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="DeviceIdentificationType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable=true, ElementName="DeviceIdentificationType")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DeviceIdentificationType {
        
        private int typeField;
        
        private string idField;
        
        private string versionField;

        public DeviceIdentificationType() {
        }

        public DeviceIdentificationType(int type, string id, string version) {
            this.typeField = type;
            this.idField = id;
            this.versionField = version;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, ElementName = "Type")]
        public int Type {
            get {
                return this.typeField;
            }
            set {
                if ((this.typeField != value)) {
                        this.typeField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1, ElementName = "Id")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 2, ElementName = "Version")]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                if ((this.versionField != value)) {
                        this.versionField = value;
                }
            }
        }
    }
}
