using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System;

namespace Zallevia.DeviceEditorCPX
{
    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DeviceDescription")]
    [XmlRoot(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = false, ElementName = "DeviceDescription")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescription
    {

        private DeviceDescriptionTypes typesField;

        private DeviceDescriptionParameterFilterFlags parameterFilterFlagsField;

        private List<DeviceDescriptionStrings> stringsField;

        private DeviceDescriptionFiles filesField;

        private DeviceDescriptionDevice deviceField;

        private List<DeviceDescriptionModule> modulesField;

        public DeviceDescription()
        {
        }


        public DeviceDescription(DeviceDescriptionTypes types, DeviceDescriptionParameterFilterFlags parameterFilterFlags, List<DeviceDescriptionStrings> strings, DeviceDescriptionFiles files, DeviceDescriptionDevice device, List<DeviceDescriptionModule> modules)
        {
            this.typesField = types;
            this.parameterFilterFlagsField = parameterFilterFlags;
            this.stringsField = strings;
            this.filesField = files;
            this.deviceField = device;
            this.modulesField = modules;
        }


        [XmlElement(ElementName = "Types", Order = 0)]
        public DeviceDescriptionTypes Types
        {
            get
            {
                return this.typesField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Types");
                }
                if ((object.ReferenceEquals(this.typesField, value) != true))
                {
                    this.typesField = value;
                }
            }
        }

        [XmlElement(ElementName = "ParameterFilterFlags", Order = 1)]
        public DeviceDescriptionParameterFilterFlags ParameterFilterFlags
        {
            get
            {
                return this.parameterFilterFlagsField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("ParameterFilterFlags");
                }
                if ((object.ReferenceEquals(this.parameterFilterFlagsField, value) != true))
                {
                    this.parameterFilterFlagsField = value;
                }
            }
        }

        [XmlElement("Strings", Order = 2)]
        public List<DeviceDescriptionStrings> Strings
        {
            get
            {
                return this.stringsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.stringsField, value) != true))
                {
                    this.stringsField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Files", Order = 3)]
        public DeviceDescriptionFiles Files
        {
            get
            {
                return this.filesField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Files");
                }
                if ((object.ReferenceEquals(this.filesField, value) != true))
                {
                    this.filesField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Device", Order = 4)]
        public DeviceDescriptionDevice Device
        {
            get
            {
                return this.deviceField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Device");
                }
                if ((object.ReferenceEquals(this.deviceField, value) != true))
                {
                    this.deviceField = value;
                }
            }
        }

        [XmlArray(ElementName = "CPXModuleEditor", Order = 5)]
        [XmlArrayItem("Module", IsNullable = false)]
        public List<DeviceDescriptionModule> Modules
        {
            get
            {
                return this.modulesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.modulesField, value) != true))
                {
                    this.modulesField = value;
                }
            }
        }
    }

    /// <summary>
    ///  Declares the available data types</summary>

    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DeviceDescriptionTypes")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionTypes
    {

        private object[] itemsField;

        private ItemsChoiceType[] itemsElementNameField;

        private string namespaceField;

        public DeviceDescriptionTypes()
        {
        }


        public DeviceDescriptionTypes(object[] items, ItemsChoiceType[] itemsElementName, string @namespace)
        {
            this.itemsField = items;
            this.itemsElementNameField = itemsElementName;
            this.namespaceField = @namespace;
        }

        [XmlElement("ArrayType", typeof(ArraydefType), Order = 0)]
        [XmlElement("BitfieldType", typeof(BitfielddefType), Order = 0)]
        [XmlElement("EnumType", typeof(EnumdefType), Order = 0)]
        [XmlElement("RangeType", typeof(RangedefType), Order = 0)]
        [XmlElement("StructType", typeof(StructdefType), Order = 0)]
        [XmlElement("UnionType", typeof(StructdefType), Order = 0)]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.itemsField, value) != true))
                {
                    this.itemsField = value;
                }
            }
        }

        [XmlElement("ItemsElementName", Order = 1)]
        [XmlIgnore()]
        public ItemsChoiceType[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.itemsElementNameField, value) != true))
                {
                    this.itemsElementNameField = value;
                }
            }
        }

        [XmlAttribute(DataType = "NCName", AttributeName = "namespace")]
        public string Namespace
        {
            get
            {
                return this.namespaceField;
            }
            set
            {
                if ((string.Equals(this.namespaceField, value) != true))
                {
                    this.namespaceField = value;
                }
            }
        }
    }


    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "ArraydefType")]
    [XmlRoot(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "ArraydefType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ArraydefType
    {

        private ArraydefTypeFirstDimension firstDimensionField;

        private DimensionType secondDimensionField;

        private DimensionType thirdDimensionField;

        private List<XmlElement> anyField;

        private string basetypeField;

        private string nameField;

        public ArraydefType()
        {
        }


        public ArraydefType(ArraydefTypeFirstDimension firstDimension, DimensionType secondDimension, DimensionType thirdDimension, List<XmlElement> any, string basetype, string name)
        {
            this.firstDimensionField = firstDimension;
            this.secondDimensionField = secondDimension;
            this.thirdDimensionField = thirdDimension;
            this.anyField = any;
            this.basetypeField = basetype;
            this.nameField = name;
        }


        [XmlElement(ElementName = "FirstDimension", Order = 0)]
        public ArraydefTypeFirstDimension FirstDimension
        {
            get
            {
                return this.firstDimensionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("FirstDimension");
                }
                if ((object.ReferenceEquals(this.firstDimensionField, value) != true))
                {
                    this.firstDimensionField = value;
                }
            }
        }

        [XmlElement(ElementName = "SecondDimension", Order = 1)]
        public DimensionType SecondDimension
        {
            get
            {
                return this.secondDimensionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("SecondDimension");
                }
                if ((object.ReferenceEquals(this.secondDimensionField, value) != true))
                {
                    this.secondDimensionField = value;
                }
            }
        }

        [XmlElement(ElementName = "ThirdDimension", Order = 2)]
        public DimensionType ThirdDimension
        {
            get
            {
                return this.thirdDimensionField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("ThirdDimension");
                }
                if ((object.ReferenceEquals(this.thirdDimensionField, value) != true))
                {
                    this.thirdDimensionField = value;
                }
            }
        }

        [XmlAnyElement(Order = 3)]
        public List<XmlElement> Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.anyField, value) != true))
                {
                    this.anyField = value;
                }
            }
        }

        [XmlAttribute(DataType = "NMTOKEN", AttributeName = "basetype")]
        public string Basetype
        {
            get
            {
                return this.basetypeField;
            }
            set
            {
                if ((string.Equals(this.basetypeField, value) != true))
                {
                    this.basetypeField = value;
                }
            }
        }

        [XmlAttribute(DataType = "NCName", AttributeName = "name")]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                if ((string.Equals(this.nameField, value) != true))
                {
                    this.nameField = value;
                }
            }
        }
    }

    /// <summary>
    ///  Each dimension offers two values to define the value range</summary>

    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "ArraydefTypeFirstDimension")]
    public class ArraydefTypeFirstDimension : DimensionType
    {
    }

    /// <summary>
    /// Values of all array dimensions are defined by a lower and an upper boundary definition</summary>

    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "DimensionType")]
    [XmlRoot(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "DimensionType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DimensionType
    {

        private int lowerBorderField;

        private int upperBorderField;

        public DimensionType()
        {
        }


        public DimensionType(int lowerBorder, int upperBorder)
        {
            this.lowerBorderField = lowerBorder;
            this.upperBorderField = upperBorder;
        }


        [XmlElement(ElementName = "LowerBorder", Order = 0)]
        public int LowerBorder
        {
            get
            {
                return this.lowerBorderField;
            }
            set
            {
                if ((this.lowerBorderField != value))
                {
                    this.lowerBorderField = value;
                }
            }
        }


        [XmlElement(ElementName = "UpperBorder", Order = 1)]
        public int UpperBorder
        {
            get
            {
                return this.upperBorderField;
            }
            set
            {
                if ((this.upperBorderField != value))
                {
                    this.upperBorderField = value;
                }
            }
        }
    }

    /// <summary> Contains a copy of the configuration tree starting at the container or parameter, as defined within the .devicedes.xml of the object implementation. This is mainly important for object containers, which have to identify the related objects within the object tree. </summary>
    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "ChildObjectType")]
    [XmlRoot(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "ChildObjectType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ChildObjectType
    {

        private string objectGuidField;

        private string objectNameField;

        private List<ChildObjectType> childObjectField;

        private bool requiredField;

        public ChildObjectType()
        {
            this.Required = false;
        }

        /// <summary>
        /// Defines the GUID of the child object</summary>
        [XmlElement(ElementName = "ObjectGuid", Order = 0)]
        public string ObjectGuid
        {
            get
            {
                return this.objectGuidField;
            }
            set
            {
                if ((string.Equals(this.objectGuidField, value) != true))
                {
                    this.objectGuidField = value;
                }
            }
        }

        /// <summary>
        ///  Defines the name of the child object</summary>
        [XmlElement(ElementName = "ObjectName", Order = 1)]
        public string ObjectName
        {
            get
            {
                return this.objectNameField;
            }
            set
            {
                if ((string.Equals(this.objectNameField, value) != true))
                {
                    this.objectNameField = value;
                }
            }
        }

        /// <summary> Containers may also have child containers of their own. Since containers are configuration objects, containers contained by container are child containers. </summary>
        [XmlElement("ChildObject", Order = 2)]
        public List<ChildObjectType> ChildObject
        {
            get
            {
                return this.childObjectField;
            }
            set
            {
                if ((object.ReferenceEquals(this.childObjectField, value) != true))
                {
                    this.childObjectField = value;
                }
            }
        }

        /// <summary>
        /// Defines an explicit search. If set to true, the object is of tummy typen, whose existence has to be verified but which is not saved in the project. In this case the XML defines a fixed instance, under which (in  id of CODESYS) the different dummy configurations are saved. A protected representation in the user interface is prohibited, since the object does not exist in CODESYS.
        ///  Default value is: false</summary>
        [XmlAttribute(AttributeName = "required")]
        [DefaultValue(false)]
        public bool Required
        {
            get
            {
                return this.requiredField;
            }
            set
            {
                if ((this.requiredField != value))
                {
                    this.requiredField = value;
                }
            }
        }
    }

    /// <summary> Defines a connection point of an object. Connections can be established to the defined connection points.  Connection points are only relevant for the compilation of the object containers and the entry of new objects. The connection interface must exist in an implementation and may not be optional. </summary>
    [Serializable()]
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "ConnectorType")]
    [XmlRoot(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IsNullable = true, ElementName = "ConnectorType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ConnectorType
    {

        private StringRefType interfaceNameField;

        private object[] itemsField;

        private List<object> hostParameterSetField;

        private DriverInfoType driverInfoField;

        private CustomType customField;

        private List<string> appearanceField;

        private ConnectorTypeClient clientField;

        private List<ConnectorTypeAdditionalInterface> additionalInterfaceField;

        private List<ConnectorTypeConstraint> constraintField;

        private List<DeviceRefType> allowOnlyField;

        private int moduleTypeField;

        private ConnectorTypeRole roleField;

        private string interfaceField;

        private int connectorIdField;

        private int hostpathField;

        private bool explicitField;

        private bool alwaysmappingField;

        private bool hideInStatusPageField;

        private bool updateAllowedField;

        private string fixedInputAddressField;

        private string fixedOutputAddressField;

        private bool downloadParamsDevDescOrderField;

        public ConnectorType()
        {
            this.Role = ConnectorTypeRole.Parent;
            this.ConnectorId = -1;
            this.Hostpath = -1;
            this.Explicit = false;
            this.Alwaysmapping = false;
            this.HideInStatusPage = false;
            this.UpdateAllowed = true;
            this.DownloadParamsDevDescOrder = false;
        }


        [XmlElement(ElementName = "InterfaceName", Order = 0)]
        public StringRefType InterfaceName
        {
            get
            {
                return this.interfaceNameField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("InterfaceName");
                }
                if ((object.ReferenceEquals(this.interfaceNameField, value) != true))
                {
                    this.interfaceNameField = value;
                }
            }
        }

        [XmlElement("Fixed", typeof(ConnectorTypeFixed), Order = 1)]
        [XmlElement("Slot", typeof(ConnectorTypeSlot), Order = 1)]
        [XmlElement("Var", typeof(ConnectorTypeVar), Order = 1)]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.itemsField, value) != true))
                {
                    this.itemsField = value;
                }
            }
        }

        [XmlArray(ElementName = "HostParameterSet", Order = 2)]
        [XmlArrayItem("Parameter", typeof(ParameterType), IsNullable = false)]
        [XmlArrayItem("ParameterSection", typeof(ParameterSectionType), IsNullable = false)]
        public List<object> HostParameterSet
        {
            get
            {
                return this.hostParameterSetField;
            }
            set
            {
                if ((object.ReferenceEquals(this.hostParameterSetField, value) != true))
                {
                    this.hostParameterSetField = value;
                }
            }
        }
        /// <summary>
        /// Contains the XML as read from the driver info file.</summary>
        [XmlElement(ElementName = "DriverInfo", Order = 3)]
        public DriverInfoType DriverInfo
        {
            get
            {
                return this.driverInfoField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("DriverInfo");
                }
                if ((object.ReferenceEquals(this.driverInfoField, value) != true))
                {
                    this.driverInfoField = value;
                }
            }
        }

        [XmlElement(ElementName = "Custom", Order = 4)]
        public CustomType Custom
        {
            get
            {
                return this.customField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Custom");
                }
                if ((object.ReferenceEquals(this.customField, value) != true))
                {
                    this.customField = value;
                }
            }
        }

        /// <summary>
        /// Defines how the connection point is displayed in the object tree (or in the settings dialog for slot configurator).
        ///  Per default the connection point is not displayed.</summary>
        [XmlArray(ElementName = "Appearance", Order = 5)]
        [XmlArrayItem("ShowEditor", IsNullable = false)]
        public List<string> Appearance
        {
            get
            {
                return this.appearanceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.appearanceField, value) != true))
                {
                    this.appearanceField = value;
                }
            }
        }

        [XmlElement(ElementName = "Client", Order = 6)]
        public ConnectorTypeClient Client
        {
            get
            {
                return this.clientField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Client");
                }
                if ((object.ReferenceEquals(this.clientField, value) != true))
                {
                    this.clientField = value;
                }
            }
        }

        [XmlElement("AdditionalInterface", Order = 7)]
        public List<ConnectorTypeAdditionalInterface> AdditionalInterface
        {
            get
            {
                return this.additionalInterfaceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.additionalInterfaceField, value) != true))
                {
                    this.additionalInterfaceField = value;
                }
            }
        }

        [XmlElement("Constraint", Order = 8)]
        public List<ConnectorTypeConstraint> Constraint
        {
            get
            {
                return this.constraintField;
            }
            set
            {
                if ((object.ReferenceEquals(this.constraintField, value) != true))
                {
                    this.constraintField = value;
                }
            }
        }

        [XmlElement("AllowOnly", Order = 9)]
        public List<DeviceRefType> AllowOnly
        {
            get
            {
                return this.allowOnlyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.allowOnlyField, value) != true))
                {
                    this.allowOnlyField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "moduleType")]
        public int ModuleType
        {
            get
            {
                return this.moduleTypeField;
            }
            set
            {
                if ((this.moduleTypeField != value))
                {
                    this.moduleTypeField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "role")]
        [DefaultValue(ConnectorTypeRole.Parent)]
        public ConnectorTypeRole Role
        {
            get
            {
                return this.roleField;
            }
            set
            {
                if ((this.roleField != value))
                {
                    this.roleField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "interface")]
        public string Interface
        {
            get
            {
                return this.interfaceField;
            }
            set
            {
                if ((string.Equals(this.interfaceField, value) != true))
                {
                    this.interfaceField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "connectorId")]
        [DefaultValue(-1)]
        public int ConnectorId
        {
            get
            {
                return this.connectorIdField;
            }
            set
            {
                if ((this.connectorIdField != value))
                {
                    this.connectorIdField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "hostpath")]
        [DefaultValue(-1)]
        public int Hostpath
        {
            get
            {
                return this.hostpathField;
            }
            set
            {
                if ((this.hostpathField != value))
                {
                    this.hostpathField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "explicit")]
        [DefaultValue(false)]
        public bool Explicit
        {
            get
            {
                return this.explicitField;
            }
            set
            {
                if ((this.explicitField != value))
                {
                    this.explicitField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "alwaysmapping")]
        [DefaultValue(false)]
        public bool Alwaysmapping
        {
            get
            {
                return this.alwaysmappingField;
            }
            set
            {
                if ((this.alwaysmappingField != value))
                {
                    this.alwaysmappingField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "hideInStatusPage")]
        [DefaultValue(false)]
        public bool HideInStatusPage
        {
            get
            {
                return this.hideInStatusPageField;
            }
            set
            {
                if ((this.hideInStatusPageField != value))
                {
                    this.hideInStatusPageField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "updateAllowed")]
        [DefaultValue(true)]
        public bool UpdateAllowed
        {
            get
            {
                return this.updateAllowedField;
            }
            set
            {
                if ((this.updateAllowedField != value))
                {
                    this.updateAllowedField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "fixedInputAddress")]
        public string FixedInputAddress
        {
            get
            {
                return this.fixedInputAddressField;
            }
            set
            {
                if ((string.Equals(this.fixedInputAddressField, value) != true))
                {
                    this.fixedInputAddressField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "fixedOutputAddress")]
        public string FixedOutputAddress
        {
            get
            {
                return this.fixedOutputAddressField;
            }
            set
            {
                if ((string.Equals(this.fixedOutputAddressField, value) != true))
                {
                    this.fixedOutputAddressField = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "downloadParamsDevDescOrder")]
        [DefaultValue(false)]
        public bool DownloadParamsDevDescOrder
        {
            get
            {
                return this.downloadParamsDevDescOrderField;
            }
            set
            {
                if ((this.downloadParamsDevDescOrderField != value))
                {
                    this.downloadParamsDevDescOrderField = value;
                }
            }
        }
    }
}
