namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums
{
    /// <summary>
    /// Values must match the numbers the drive reports, so existing members must keep their
    /// numbers; zero is the fallback when nothing is known.
    /// </summary>
    public enum BusprotocolAndControlType
    {
        Undefined   = 0,
        CanOpen     = 1,    // Motorcontroller supports CAN-Bus with CANopen protocol
        EtherCat    = 2,    // Motorcontroller supports Real-time Ethernet with EtherCAT protocol
        EthernetIp  = 3,    // Motorcontroller supports Real-time Ethernet with Ethernet/IP protocol
        Profinet    = 4,    // Motorcontroller supports Real-time Ethernet with PROFINET protocol
        DigitalIo   = 5,    // Motorcontroller operating in standard mode with digital I/O control support
    }
}
