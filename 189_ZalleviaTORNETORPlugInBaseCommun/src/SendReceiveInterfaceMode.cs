namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Provides enumeration for send and receive interface mode
    /// </summary>
    public enum SendReceiveInterfaceMode
    {
        /// <summary>
        /// RS-232
        /// </summary>
        RS232,
        /// <summary>
        /// USB
        /// </summary>
        USB,       
        /// <summary>
        /// Ethernet
        /// </summary>
        Ethernet,
        // Other names the plug-ins use for the same modes: a serial line, and the CI protocol's binary frames over
        // Ethernet (a stream).
        Serial = RS232,
        Stream = Ethernet,
        CIProtocol = Ethernet,
        CPXPAREthernet = Ethernet,
        Ip = Ethernet,
        // the CMMP-AS's names: the serial line, USB, and the interface over which the drive stays online after a firmware
        // download (Ethernet)
        Com = RS232,
        Usb = USB,
        online = Ethernet,
    }
}
