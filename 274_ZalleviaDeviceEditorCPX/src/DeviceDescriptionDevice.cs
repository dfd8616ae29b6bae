using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorCPX
{
    // Classes of the device description schema (DeviceDescription-1.0.xsd) that the generated schema classes in
    // DeviceDescription_v1_4.cs, devicedescription-1.0.cs and DeviceEditorCPX_Xsd.cs name, with the members the INI
    // converter and DevDescTools use.

    /// <summary>Which of the type elements an item of DeviceDescriptionTypes.Items is.</summary>
    [XmlType(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        ArrayType,
        BitfieldType,
        EnumType,
        RangeType,
        StructType,
        UnionType
    }

    /// <summary>Base of the data type definitions.</summary>
    [XmlType(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName = "TypedefType")]
    public abstract class TypedefType
    {
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    public enum StructdefTypeComponentOnlineaccess
    {
        [XmlEnum("none")] None,
        [XmlEnum("read")] Read,
        [XmlEnum("write")] Write,
        [XmlEnum("readwrite")] Readwrite
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    public enum StructdefTypeComponentOfflineaccess
    {
        [XmlEnum("none")] None,
        [XmlEnum("read")] Read,
        [XmlEnum("write")] Write,
        [XmlEnum("readwrite")] Readwrite
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    public enum ParameterTypeAttributesOnlineaccess
    {
        [XmlEnum("none")] None,
        [XmlEnum("read")] Read,
        [XmlEnum("write")] Write,
        [XmlEnum("readwrite")] Readwrite
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    public enum ParameterTypeAttributesOfflineaccess
    {
        [XmlEnum("none")] None,
        [XmlEnum("read")] Read,
        [XmlEnum("write")] Write,
        [XmlEnum("readwrite")] Readwrite
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    public enum ParameterTypeAttributesChannel
    {
        [XmlEnum("none")] None,
        [XmlEnum("input")] Input,
        [XmlEnum("output")] Output,
        [XmlEnum("diag")] Diag
    }

    /// <summary>What the IO driver does with the outputs when the application stops or is reset.</summary>
    [XmlType(Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    public enum StopResetBehaviourType
    {
        KeepCurrentValues,
        SetToDefault,
        ExecuteProgram
    }

    /// <summary>The device a description describes.</summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionDevice
    {
        public DeviceDescriptionDevice()
        {
            Connector = new List<DeviceDescriptionDeviceConnector>();
        }

        [XmlElement(ElementName = "DeviceIdentification", Order = 0)]
        public DeviceIdentificationType DeviceIdentification { get; set; }

        [XmlElement(ElementName = "DeviceInfo", Order = 1)]
        public DeviceDescriptionDeviceDeviceInfo DeviceInfo { get; set; }

        [XmlElement(ElementName = "Connector", Order = 2)]
        public List<DeviceDescriptionDeviceConnector> Connector { get; set; }
    }

    /// <summary>Name, vendor, order number, description, pictures and additional files of the device.</summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionDeviceDeviceInfo
    {
        public DeviceDescriptionDeviceDeviceInfo()
        {
            AdditionalFiles = new List<DeviceDescriptionDeviceDeviceInfoFile>();
        }

        [XmlElement(ElementName = "Name", Order = 0)]
        public StringRefType Name { get; set; }

        [XmlElement(ElementName = "Description", Order = 1)]
        public StringRefType Description { get; set; }

        [XmlElement(ElementName = "Vendor", Order = 2)]
        public StringRefType Vendor { get; set; }

        [XmlElement(ElementName = "OrderNumber", Order = 3)]
        public string OrderNumber { get; set; }

        [XmlElement(ElementName = "Image", Order = 4)]
        public FileRefType Image { get; set; }

        [XmlElement(ElementName = "Icon", Order = 5)]
        public FileRefType Icon { get; set; }

        [XmlArray(ElementName = "AdditionalFiles", Order = 6)]
        [XmlArrayItem("File", IsNullable = false)]
        public List<DeviceDescriptionDeviceDeviceInfoFile> AdditionalFiles { get; set; }
    }

    /// <summary>An additional file of the device (e.g. its CPX catalog), referenced by a name of the Files section.</summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    public class DeviceDescriptionDeviceDeviceInfoFile
    {
        public DeviceDescriptionDeviceDeviceInfoFile()
        {
        }

        public DeviceDescriptionDeviceDeviceInfoFile(string identifier)
        {
            Identifier = identifier;
        }

        [XmlAttribute(AttributeName = "fileref")]
        public string Identifier { get; set; }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>A connector of the device: its interface, allowed devices, host parameters and slots.</summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceDescriptionDeviceConnector
    {
        public DeviceDescriptionDeviceConnector()
        {
            Items = new List<object>();
            HostParameterSet = new List<object>();
            AllowOnly = new List<DeviceRefType>();
            ConnectorId = -1;
        }

        [XmlElement(ElementName = "InterfaceName", Order = 0)]
        public StringRefType InterfaceName { get; set; }

        [XmlElement("Slot", typeof(ConnectorTypeSlot), Order = 1)]
        [XmlElement("Fixed", typeof(ConnectorTypeFixed), Order = 1)]
        [XmlElement("Var", typeof(ConnectorTypeVar), Order = 1)]
        public List<object> Items { get; set; }

        [XmlArray(ElementName = "HostParameterSet", Order = 2)]
        [XmlArrayItem("Parameter", typeof(ParameterType), IsNullable = false)]
        [XmlArrayItem("ParameterSection", typeof(ParameterSectionType), IsNullable = false)]
        public List<object> HostParameterSet { get; set; }

        [XmlArray(ElementName = "AllowOnly", Order = 3)]
        [XmlArrayItem("Device", IsNullable = false)]
        public List<DeviceRefType> AllowOnly { get; set; }

        [XmlAttribute(AttributeName = "moduleType")]
        public int ModuleType { get; set; }

        [XmlAttribute(AttributeName = "role")]
        public ConnectorTypeRole Role { get; set; }

        [XmlAttribute(AttributeName = "interface")]
        public string Interface { get; set; }

        [XmlAttribute(AttributeName = "connectorId")]
        public int ConnectorId { get; set; }

        [XmlAttribute(AttributeName = "hostpath")]
        [DefaultValue(-1)]
        public int Hostpath { get; set; }
    }

    /// <summary>A module of a modular device description (the CPX module editor's section).</summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd")]
    public class DeviceDescriptionModule
    {
        [XmlElement(ElementName = "ModuleId", Order = 0)]
        public string ModuleId { get; set; }

        [XmlElement(ElementName = "DeviceInfo", Order = 1)]
        public DeviceDescriptionDeviceDeviceInfo DeviceInfo { get; set; }

        [XmlElement(ElementName = "Connector", Order = 2)]
        public List<DeviceDescriptionDeviceConnector> Connector { get; set; }
    }
}
