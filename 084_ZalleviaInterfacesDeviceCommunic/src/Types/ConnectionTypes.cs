namespace Zallevia.Interfaces.DeviceCommunication.Types
{
    /// <summary>
    /// Type of connection to use.
    /// </summary>
    public enum ConnectionTypes
    {
        /// <summary>
        /// Connection via USB.
        /// </summary>
        Usb,

        /// <summary>
        /// Connection via Ethernet.
        /// </summary>
        Udp,

        /// <summary>
        /// Connection via serial.
        /// </summary>
        Rs232,
        /// <summary>
        /// Serial connection like Rs232; members are numbered by order, so inserting one shifts
        /// later values.
        /// </summary>
        Rs485

    }
}
