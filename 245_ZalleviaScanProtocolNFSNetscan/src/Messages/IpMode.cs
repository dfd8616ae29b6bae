namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    /// <summary>
    /// IP configuration modes.
    /// </summary>
    public enum IpMode : byte
    {
        /// <summary>
        /// The IP-Address is dynamically assigned using DHCP.
        /// </summary>
        Dchp = 0,

        /// <summary>
        /// In case of error, when no DHCP server is available, a free IP-Address of an allowed Subnetwork is searched automatically 
        /// </summary>
        AutoIp = 1,

        /// <summary>
        /// The IP-Address is statically set by the user
        /// </summary>
        Static = 2
    }
}
