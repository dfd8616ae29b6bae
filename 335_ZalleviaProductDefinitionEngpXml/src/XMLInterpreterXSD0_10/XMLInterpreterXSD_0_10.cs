namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNode
    {

        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList dataListField;

        private DiagnosisList diagnosisListField;

        private MethodList methodListField;

        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList DataList
        {
            get
            {
                return this.dataListField;
            }
            set
            {
                this.dataListField = value;
            }
        }

        public MethodList MethodList
        {
            get
            {
                return this.methodListField;
            }
            set
            {
                this.methodListField = value;
            }
        }

        public DiagnosisList DiagnosisList
        {
            get
            {
                return this.diagnosisListField;
            }
            set
            {
                this.diagnosisListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList
    {

        private DataInstance[] dataInstanceField;

        [System.Xml.Serialization.XmlElementAttribute("DataInstance")]
        public DataInstance[] DataInstance
        {
            get
            {
                return this.dataInstanceField;
            }
            set
            {
                this.dataInstanceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class MethodList
    {

        private MethodInstance[] methodInstanceField;

        [System.Xml.Serialization.XmlElementAttribute("MethodInstance")]
        public MethodInstance[] MethodInstance
        {
            get
            {
                return this.methodInstanceField;
            }
            set
            {
                this.methodInstanceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DiagnosisList
    {

        private DiagnosisInstance[] diagnosisInstanceField;

        [System.Xml.Serialization.XmlElementAttribute("DiagnosisInstance")]
        public DiagnosisInstance[] DiagnosisInstance
        {
            get
            {
                return this.diagnosisInstanceField;
            }
            set
            {
                this.diagnosisInstanceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNode
    {

        private uint axisInstanceNumberField;

        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList dataListField;

        private DiagnosisList diagnosisListField;

        private MethodList methodListField;

        private uint numberOfInstancesField;

        private bool numberOfInstancesFieldSpecified;

        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList DataList
        {
            get
            {
                return this.dataListField;
            }
            set
            {
                this.dataListField = value;
            }
        }

        public MethodList MethodList
        {
            get
            {
                return this.methodListField;
            }
            set
            {
                this.methodListField = value;
            }
        }

        public DiagnosisList DiagnosisList
        {
            get
            {
                return this.diagnosisListField;
            }
            set
            {
                this.diagnosisListField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint AxisInstanceNumber
        {
            get
            {
                return this.axisInstanceNumberField;
            }
            set
            {
                this.axisInstanceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint NumberOfInstances
        {
            get
            {
                return this.numberOfInstancesField;
            }
            set
            {
                this.numberOfInstancesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfInstancesSpecified
        {
            get
            {
                return this.numberOfInstancesFieldSpecified;
            }
            set
            {
                this.numberOfInstancesFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList
    {

        private DataInstance[] dataInstanceField;

        [System.Xml.Serialization.XmlElementAttribute("DataInstance")]
        public DataInstance[] DataInstance
        {
            get
            {
                return this.dataInstanceField;
            }
            set
            {
                this.dataInstanceField = value;
            }
        }
    }
}
