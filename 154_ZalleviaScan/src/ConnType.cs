namespace Zallevia.Scan
{
    /// <summary>
    /// The kind of connection to a device, as the interface types of the scan name them (Ethernet port, RS232 port).
    /// </summary>
    public enum ConnType
    {
        Ethernet,
        RS232
    }
}
