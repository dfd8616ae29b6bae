// The network settings of a Talteto controller.
using System.Text;

namespace Zallevia.Scan.Protocol.Talteto.Multicast
{
    public class IPConfiguration
    {
        public IPConfiguration(string address, StringBuilder name, StringBuilder ip, StringBuilder subnet, StringBuilder gateway, uint version, uint dhcp)
        {
            Address = address;
            Name = name?.ToString() ?? string.Empty;
            IP = ip?.ToString() ?? string.Empty;
            Subnet = subnet?.ToString() ?? string.Empty;
            Gateway = gateway?.ToString() ?? string.Empty;
            Version = version;
            Dhcp = dhcp != 0;
        }

        public IPConfiguration(IPConfiguration source)
        {
            Address = source.Address;
            Name = source.Name;
            IP = source.IP;
            Subnet = source.Subnet;
            Gateway = source.Gateway;
            Version = source.Version;
            Dhcp = source.Dhcp;
        }

        /// <summary>The address the configuration was read from (the controller's current address).</summary>
        public string Address { get; set; }
        public string Name { get; set; }
        public string IP { get; set; }
        public string Subnet { get; set; }
        public string Gateway { get; set; }
        public uint Version { get; set; }
        public bool Dhcp { get; set; }
    }
}
