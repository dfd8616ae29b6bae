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
    }
}
