using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.1432")]
    [XmlType(AnonymousType = true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNode {
        private ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList dataListField;
        private DiagnosisList diagnosisListField;
        private MethodList methodListField;
        public ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList DataList {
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
    }

    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.1432")]
    [XmlType(AnonymousType = true)]
    public class ZalleviaMotorcontrollerDescriptionFirmwareVersionTopologySystemNodeDataList {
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

    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.1432")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class MethodList {
        private MethodInstance[] methodInstanceField;
        [XmlElement("MethodInstance")]
        public MethodInstance[] MethodInstance {
            get {
                return methodInstanceField;
            }
            set {
                methodInstanceField = value;
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("xsd", "2.0.50727.1432")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class DiagnosisList {
        private DiagnosisInstance[] diagnosisInstanceField;
        [XmlElement("DiagnosisInstance")]
        public DiagnosisInstance[] DiagnosisInstance {
            get {
                return diagnosisInstanceField;
            }
            set {
                diagnosisInstanceField = value;
            }
        }
    }
}
