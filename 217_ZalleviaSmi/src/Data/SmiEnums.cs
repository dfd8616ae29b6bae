using System;

namespace Zallevia.Smi.Data
{
    [Flags]
    public enum ResultType : ushort
    {
        /// <summary>
        /// Value 0 is not a real flag bit, so HasFlag(Device) is true for every value.
        /// </summary>
        Device = 0x0000, // specifies generic device error

        Port = 0x0001, // specifies IO-Link port error

        Module = 0x0002, // specifies device module error

        Topology = 0x0004, // device has detected configuration/wiring error

        Host = 0x0008,
    }

    /// <summary>
    /// Values 0x00–0x06 are port states; 0xFD–0xFF are error or no-data states, all fitting in the
    /// one status byte.
    /// </summary>
    public enum SmiState : int
    {
        NoDevice = 0x0,
        Deactivated = 0x01,
        ValidationError = 0x02,
        Preoperate = 0x03,
        Operate = 0x04,
        SioIn = 0x05,
        SioOut = 0x06,
        PortError = 0xFD,
        PowerOff = 0xfe,
        NotAvailable = 0xff
    }

    public enum TransmissionRate
    {
        NotDetected = 0x00, // not detected
        Com1 = 0x01,        // com1        (4.8 kBaud)
        Com2 = 0x02,        // com2       (38.4 kBaud)
        Com3 = 0x03         // com3      (230.4 kBaud)
    }

    public enum ValidationBackup
    {
        NoDeviceCheck = 0, // no device check, no Data Storage
        TypeCompatibleV10 = 1, // type comp V1.0,  no Data Storage
        TypeCompatibleV11 = 2, // type comp V1.1,  no Data Storage
        TypeCompatibleV11BackupRestore = 3, // type comp V1.1, Backup/Restore Data Storage
        TypeCompatibleV11Restore = 4 // type comp V1.1, Restore Data Storage
    }

    public enum IQBehavior
    {
        NotSupported = 0,
        DI = 1,
        DO = 2,
        Power = 5, // Power supply pin for sensors and actuators pins 1, 3
    }

    public enum PortMode
    {
        Deactivated = 0, // deactivated
        IOLinkManual = 1, // IO-Link Manual
        IOLinkAutoconfig = 2, // IO-Link auto-configuration
        DigitalIn = 3, // digital input
        DigitalOut = 4, // digital output
    }

    public enum PortType
    {
        ClassA = 0,
        ClassAPower = 1,
        ClassB = 2,
        SafetyNoOssd = 3,
        SafetyOssd = 4,
        SafetyClassB = 5,
        Wireless = 6,
    }

    [Flags]
    public enum IPAddressMode
    {
        ReadWrite = 1,
        Mask = 2,
        Dhcp = 4,
        DhcpSet = 8,
        NameReadWrite = 0x10,
        NameReadOnly = 0x20,
    }

    [Flags]
    public enum SupportedProtocols
    {
        Udp = 1,
        Tcp = 2,
        ProfiNet = 4,
        Usb = 8,
        IoTCore = 0x10,
        EthernetIp = 0x20,
        EtherCat = 0x40,
        /// <summary>
        /// The high bit sits in the same 32-bit word as the protocol bits; the cast keeps the
        /// constant within int range.
        /// </summary>
        ConfLenSupported = unchecked((int)0x80000000),
    }

    [Flags]
    public enum ModuleType
    {
        Module = 1, // (Sensor/Actuator Hub or IO-Link Device)
        CommunicationModule = 2,
        IoLinkMaster = 4,
    }

    public enum IdentificationType
    {
        Non = 0,
        IoLink = 1,
        Profinet = 2,
        Profibus = 3,
        EthernetIp = 4,
        EtherCat = 5,
    }

    [Flags]
    public enum MasterConfigStatus
    {
        PlcConnected = 1, // PLC is connected
        PlcConfigured = 2, // PLC is configured
    }

    public enum MasterType
    {
        Unspecific = 0,
        IoLinkV11 = 2, // IO-Link Master V1.1 Basic
        Safety = 3, // Safety Gateway
        Wireless = 4, // Wireless e IO-Link Gateway
    }

    /// <summary>
    /// Available master features.
    /// </summary>
    [Flags]
    public enum MasterFeatures1
    {
        /// <summary>
        /// Batch write is possible (PortConfig, PortPower)
        /// </summary>
        BatchWrite = 1,

        /// <summary>
        /// Batch read is possible (PortStatus, PortConfig, Inputs, Outputs)
        /// </summary>
        BatchRead = 2,

        /// <summary>
        /// Power switch on/off (PortPower)
        /// </summary>
        PowerOnOff = 4
    }

    /// <summary>
    /// Fits one byte because it is written as the PQI byte; bit 0x08 is not defined.
    /// </summary>
    [Flags]
    public enum PortQualifierInfo : byte
    {
        ProcessDataValid = 0x01,
        PdOutValid = 0x02,
        NewParameter = 0x04,
        PortActivated = 0x10,
        DevCom = 0x20,
        DevErr = 0x40,
        PQ = 0x80,
    }

    public enum PortPowerMode
    {
        OneTimeSwitchOff = 0, // one time switched off
        Off = 1, // permanently switched off
        On = 2, // permanently switched on
    }

    /// <summary>
    /// Port Event
    /// </summary>
    public enum PortEvent
    {
        NoError = 0,
        Unknown = 0xffff,
        ComLost = 0x1800,
        ReadyUpload = 0xff27,
        FaultIdent = 0x180A,
        FaultSize = 0x1809,
        FaultUpload = 0x180C,
        FaultDownload = 0x180D,
        FaultDeviceLocked = 0x180B,
        WrongVendorId = 0x1802,
        WrongRevision = 0x6001,
        WrongCycle = 0x6000,
        WrongInLength = 0x6004,
        WrongOutLength = 0x6005,
        PhyOvertemperature = 0x1805,
        MissingPowerA = 0x1f00,
        MissingPowerB = 0x180E,
        PowerB = 0x180F,
        ShortLPlus = 0x1806,
        ShortCqIol = 0x1804,
        ShortCqDo = 0x1811,
        ShortIq = 0x1810,
        // The IO-Link port event "startup parametrization error" (the port's configuration does not fit the device), which the IO-Link logic (041) treats as a lost connection.
        PortConfigurationFault = 0x1801,
    }

    public enum ServiceId
    {
        Unknown,
        StateChanged = 0x0003,
        Event = 0x0005,
        ConfigChanged = 0x0007,
        WriteReq = 0x000a,
        /// <summary>
        /// Responses are the request id with 0x8000 set: ReadReq 0x000b answers as 0x800b.
        /// </summary>
        WriteRes = 0x800a,
        ReadReq = 0x000b,
        ReadRes = 0x800b,
        /// <summary>
        /// The flag that turns a request id into its response id.
        /// </summary>
        Response = 0x8000,
    }
}
