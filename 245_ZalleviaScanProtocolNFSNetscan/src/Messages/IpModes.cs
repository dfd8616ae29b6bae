/*
 * Byte codes for a device's IP mode: DHCP server, DHCP client or static address.
 */
namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    public enum IpModes : byte
    {
        DHCPServer =0,
        DHCPClient = 1,
        StaticIPAddress = 2
    }
}
