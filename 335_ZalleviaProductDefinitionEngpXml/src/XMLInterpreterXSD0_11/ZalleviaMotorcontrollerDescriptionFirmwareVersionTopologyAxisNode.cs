using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.1432")]
    [XmlType(AnonymousType = true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNode {
        private uint axisInstanceNumberField;
        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList dataListField;
        private DiagnosisList diagnosisListField;
        private MethodList methodListField;
        private uint numberOfInstancesField;
        private bool numberOfInstancesFieldSpecified;
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList DataList {
            get {
                return dataListField;
            }
            set {
                dataListField = value;
            }
        }
        public MethodList MethodList {
            get {
                return methodListField;
            }
            set {
                methodListField = value;
            }
        }
        public DiagnosisList DiagnosisList {
            get {
                return diagnosisListField;
            }
            set {
                diagnosisListField = value;
            }
        }
        [XmlAttribute]
        public uint AxisInstanceNumber {
            get {
                return axisInstanceNumberField;
            }
            set {
                axisInstanceNumberField = value;
            }
        }
        [XmlAttribute]
        public uint NumberOfInstances {
            get {
                return numberOfInstancesField;
            }
            set {
                numberOfInstancesField = value;
            }
        }
        [XmlIgnore]
        public bool NumberOfInstancesSpecified {
            get {
                return numberOfInstancesFieldSpecified;
            }
            set {
                numberOfInstancesFieldSpecified = value;
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.1432")]
    [XmlType(AnonymousType = true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologyAxisNodeDataList {
        private DataInstance[] dataInstanceField;
        [XmlElement("DataInstance")]
        public DataInstance[] DataInstance {
            get {
                return dataInstanceField;
            }
            set {
                dataInstanceField = value;
            }
        }
    }
}
