namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    /// <summary>
    /// The numeric values are fixed because callers may store or pass them as integers.
    /// </summary>
    public enum ExecutionProtocol
    {
        Multicast = 0,
        Udp = 1,
        /// <summary>
        /// Directed to the device's address over a TCP connection (same port and packets as UDP).
        /// </summary>
        Tcp = 2
    }
}
