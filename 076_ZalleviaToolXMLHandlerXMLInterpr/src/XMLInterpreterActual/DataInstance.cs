using System;
using System.Xml.Serialization;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.XMLInterpreterActual
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DataInstance
    {
        private Limitation limitationField;

        private InstanceDefinition instanceDefinitionField;

        private DataInstanceDataAccess[] dataAccessListField;

        private DataInstancePhysicalUnit physicalUnitField;

        private DataInstanceExternalMapping[] externalMappingsField;

        private DataInstanceSafety safetyField;

        private uint idField;

        private string defaultValueField;

        private uint toolGroupIdField;

        private uint arraySizeField;

        private bool arraySizeFieldSpecified;

        private uint dataStorageIdField;

        public Limitation Limitation
        {
            get
            {
                return this.limitationField;
            }
            set
            {
                this.limitationField = value;
            }
        }

        public InstanceDefinition InstanceDefinition
        {
            get
            {
                return this.instanceDefinitionField;
            }
            set
            {
                this.instanceDefinitionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("DataAccess", IsNullable = false)]
        public DataInstanceDataAccess[] DataAccessList
        {
            get
            {
                return this.dataAccessListField;
            }
            set
            {
                this.dataAccessListField = value;
            }
        }

        public DataInstancePhysicalUnit PhysicalUnit
        {
            get
            {
                return this.physicalUnitField;
            }
            set
            {
                this.physicalUnitField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("ExternalMapping", IsNullable = false)]
        public DataInstanceExternalMapping[] ExternalMappings
        {
            get
            {
                return this.externalMappingsField;
            }
            set
            {
                this.externalMappingsField = value;
            }
        }

        public DataInstanceSafety Safety
        {
            get
            {
                return this.safetyField;
            }
            set
            {
                this.safetyField = value;
            }
        }

        [XmlAttribute]
        public uint Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlAttribute]
        public string DefaultValue
        {
            get
            {
                return this.defaultValueField;
            }
            set
            {
                this.defaultValueField = value;
            }
        }

        [XmlAttribute]
        public uint ToolGroupId
        {
            get
            {
                return this.toolGroupIdField;
            }
            set
            {
                this.toolGroupIdField = value;
            }
        }

        [XmlAttribute]
        public uint ArraySize
        {
            get
            {
                return this.arraySizeField;
            }
            set
            {
                this.arraySizeField = value;
            }
        }

        [XmlIgnore]
        public bool ArraySizeSpecified
        {
            get
            {
                return this.arraySizeFieldSpecified;
            }
            set
            {
                this.arraySizeFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public uint DataStorageId
        {
            get
            {
                return this.dataStorageIdField;
            }
            set
            {
                this.dataStorageIdField = value;
            }
        }
    }
}
