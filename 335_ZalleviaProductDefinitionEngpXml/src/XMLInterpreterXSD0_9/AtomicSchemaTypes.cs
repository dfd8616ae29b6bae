namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNode
    {

        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList dataListField;

        private MethodList methodListField;

        private DiagnosisList diagnosisListField;

        private uint axisInstanceNumberField;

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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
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
