namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ZalleviaMotorcontrollerDescriptionCommon {
        
        private ZalleviaMotorcontrollerDescriptionCommonAccessRightList accessRightListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] associationListField;
        
        private ComponentDefinition[] componentListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] dataListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] dataStorageListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] dataTypeListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] diagnosisListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonFhppGroupDefinition[] fhppGroupListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] methodListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] methodTypeListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] physicalQuantityListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] reInitGroupListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] roleListField;
        
        private ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] toolGroupListField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FhppGroupDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonFhppGroupDefinition[] FhppGroupList {
            get {
                return this.fhppGroupListField;
            }
            set {
                this.fhppGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ToolGroupDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonToolGroupDefinition[] ToolGroupList {
            get {
                return this.toolGroupListField;
            }
            set {
                this.toolGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DataTypeDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataTypeDefinition[] DataTypeList {
            get {
                return this.dataTypeListField;
            }
            set {
                this.dataTypeListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("MethodTypeDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonMethodTypeDefinition[] MethodTypeList {
            get {
                return this.methodTypeListField;
            }
            set {
                this.methodTypeListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("RoleDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonRoleDefinition[] RoleList {
            get {
                return this.roleListField;
            }
            set {
                this.roleListField = value;
            }
        }
        
        public ZalleviaMotorcontrollerDescriptionCommonAccessRightList AccessRightList {
            get {
                return this.accessRightListField;
            }
            set {
                this.accessRightListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PhysicalQuantityDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonPhysicalQuantityDefinition[] PhysicalQuantityList {
            get {
                return this.physicalQuantityListField;
            }
            set {
                this.physicalQuantityListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DataStorageDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataStorageDefinition[] DataStorageList {
            get {
                return this.dataStorageListField;
            }
            set {
                this.dataStorageListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ReInitGroupDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonReInitGroupDefinition[] ReInitGroupList {
            get {
                return this.reInitGroupListField;
            }
            set {
                this.reInitGroupListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ComponentDefinition", IsNullable=false)]
        public ComponentDefinition[] ComponentList {
            get {
                return this.componentListField;
            }
            set {
                this.componentListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DataDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] DataList {
            get {
                return this.dataListField;
            }
            set {
                this.dataListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("MethodDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] MethodList {
            get {
                return this.methodListField;
            }
            set {
                this.methodListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("DiagnosisDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] DiagnosisList {
            get {
                return this.diagnosisListField;
            }
            set {
                this.diagnosisListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AssociationDefinition", IsNullable=false)]
        public ZalleviaMotorcontrollerDescriptionCommonAssociationDefinition[] AssociationList {
            get {
                return this.associationListField;
            }
            set {
                this.associationListField = value;
            }
        }
    }
}
