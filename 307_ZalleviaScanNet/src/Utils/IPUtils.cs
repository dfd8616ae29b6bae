using System.Net;

namespace Zallevia.Scan.Net.Utils
{
    /// <summary>
    /// IP helpers shared by the scan protocols.
    /// </summary>
    public static class IPUtils
    {
        /// <summary>
        /// How a device keeps its IP configuration. The packet layers map their own value onto this one by number
        /// (0 static, 1 dynamic/DHCP); the other names are the spellings the protocols use for the same modes.
        /// </summary>
        public enum IPAddressConfig : byte
        {
            Static = 0,
            STATIC = Static,
            Fixed = Static,
            ManualConfig = Static,
            @static = Static,
            DHCP = 1,
            Dhcp = DHCP,
            DHCPConfig = DHCP,
            Dynamic = DHCP,
            DYNAMIC = DHCP,
            dynamic = DHCP,
            DhcpServer = 2
        }

        /// <summary>
        /// The network part of an IPv4 address: address AND mask (e.g. 192.168.1.17 / 255.255.255.0 gives 192.168.1.0).
        /// </summary>
        public static IPAddress GetIPNet(IPAddress address, IPAddress subnetMask)
        {
            byte[] bytes = address.GetAddressBytes();
            byte[] mask = subnetMask.GetAddressBytes();
            if (bytes.Length != mask.Length)
                return IPAddress.Any;
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] &= mask[i];
            return new IPAddress(bytes);
        }
    }
}
