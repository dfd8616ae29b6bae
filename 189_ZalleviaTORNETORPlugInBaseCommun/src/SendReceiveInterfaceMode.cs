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
    }
}
