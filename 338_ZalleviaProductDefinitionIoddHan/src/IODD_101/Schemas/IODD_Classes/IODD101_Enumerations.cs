namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    using System.Xml.Serialization;

    // The enumerations of the IODD 1.0.1 schema that the generated classes beside this file use, with the values the
    // IODD files carry.

    [XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2009/11")]
    public enum ProfileHeaderTProfileIdentification
    {
        [XmlEnum("IO Device Profile")]
        IODeviceProfile,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2009/11")]
    public enum ProfileHeaderTProfileName
    {
        [XmlEnum("Device Profile for IO Devices")]
        DeviceProfileforIODevices,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2009/11")]
    public enum ProfileHeaderTProfileSource
    {
        [XmlEnum("IO-Link Consortium")]
        IOLinkConsortium,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2009/11")]
    public enum ProfileHeaderTProfileClassID
    {
        Device,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2009/11")]
    public enum UIDataItemRefTDisplayFormat
    {
        Bin,
        Dec,
        Hex,
        Button,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2009/11")]
    public enum IOLinkInterfaceTBaudrate
    {
        COM1,
        COM2,
        COM3,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2009/11")]
    public enum EventTType
    {
        Notification,
        Warning,
        Error,
    }
}
