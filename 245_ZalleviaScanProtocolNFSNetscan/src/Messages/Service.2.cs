/*
 * Defines the byte codes for a device's IP addressing modes and for the service commands that
 * messages carry.
 */
namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    public enum IpMode :
        byte
    {
        DHCPServer = 0,
        DHCPClient = 1,
        StaticIPAddress = 2,
    }

    public enum Service :
        byte
    {
        GetDeviceData = 0x10,
        UpdateNetworksettings = 0x11,
        IdentifyDeviceOff = 0x30,
        IdentifyDeviceOn = 0x31,
    }
}
