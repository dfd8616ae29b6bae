namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterXSD0_9 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDevice {
        
        private ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDeviceDeviceRevisionList deviceRevisionListField;
        
        private string deviceNameField;
        
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDeviceDeviceRevisionList DeviceRevisionList {
            get {
                return this.deviceRevisionListField;
            }
            set {
                this.deviceRevisionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDeviceDeviceRevisionList {
        
        private ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDeviceDeviceRevisionListDeviceRevision[] deviceRevisionField;
        
        [System.Xml.Serialization.XmlElementAttribute("DeviceRevision")]
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDeviceDeviceRevisionListDeviceRevision[] DeviceRevision {
            get {
                return this.deviceRevisionField;
            }
            set {
                this.deviceRevisionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionSupportedDeviceDeviceRevisionListDeviceRevision {
        
        private string numberField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopology {
        
        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNode systemNodeField;
        
        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNode[] axisNodeListField;
        
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNode SystemNode {
            get {
                return this.systemNodeField;
            }
            set {
                this.systemNodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AxisNode", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNode[] AxisNodeList {
            get {
                return this.axisNodeListField;
            }
            set {
                this.axisNodeListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNode {
        
        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList dataListField;
        
        private MethodList methodListField;
        
        private DiagnosisList diagnosisListField;
        
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList DataList {
            get {
                return this.dataListField;
            }
            set {
                this.dataListField = value;
            }
        }
        
        public MethodList MethodList {
            get {
                return this.methodListField;
            }
            set {
                this.methodListField = value;
            }
        }
        
        public DiagnosisList DiagnosisList {
            get {
                return this.diagnosisListField;
            }
            set {
                this.diagnosisListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList {
        
        private DataInstance[] dataInstanceField;
        
        [System.Xml.Serialization.XmlElementAttribute("DataInstance")]
        public DataInstance[] DataInstance {
            get {
                return this.dataInstanceField;
            }
            set {
                this.dataInstanceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MethodList {
        
        private MethodInstance[] methodInstanceField;
        
        [System.Xml.Serialization.XmlElementAttribute("MethodInstance")]
        public MethodInstance[] MethodInstance {
            get {
                return this.methodInstanceField;
            }
            set {
                this.methodInstanceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DiagnosisList {
        
        private DiagnosisInstance[] diagnosisInstanceField;
        
        [System.Xml.Serialization.XmlElementAttribute("DiagnosisInstance")]
        public DiagnosisInstance[] DiagnosisInstance {
            get {
                return this.diagnosisInstanceField;
            }
            set {
                this.diagnosisInstanceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNode {
        
        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList dataListField;
        
        private MethodList methodListField;
        
        private DiagnosisList diagnosisListField;
        
        private uint axisInstanceNumberField;
        
        private uint numberOfInstancesField;
        
        private bool numberOfInstancesFieldSpecified;
        
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList DataList {
            get {
                return this.dataListField;
            }
            set {
                this.dataListField = value;
            }
        }
        
        public MethodList MethodList {
            get {
                return this.methodListField;
            }
            set {
                this.methodListField = value;
            }
        }
        
        public DiagnosisList DiagnosisList {
            get {
                return this.diagnosisListField;
            }
            set {
                this.diagnosisListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint AxisInstanceNumber {
            get {
                return this.axisInstanceNumberField;
            }
            set {
                this.axisInstanceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint NumberOfInstances {
            get {
                return this.numberOfInstancesField;
            }
            set {
                this.numberOfInstancesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfInstancesSpecified {
            get {
                return this.numberOfInstancesFieldSpecified;
            }
            set {
                this.numberOfInstancesFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList {
        
        private DataInstance[] dataInstanceField;
        
        [System.Xml.Serialization.XmlElementAttribute("DataInstance")]
        public DataInstance[] DataInstance {
            get {
                return this.dataInstanceField;
            }
            set {
                this.dataInstanceField = value;
            }
        }
    }
}
