/*
 * Byte codes naming the service a message requests.
 */
namespace Zallevia.Scan.Protocol.NFSNetscan.Messages
{
    public enum Services : byte
    {
        GetDeviceData = 0x10,

        UpdateNetworksettings = 0x11,

        /// <summary>
        /// The identify off and on codes differ only in their lowest bit.
        /// </summary>
        IdentifyDeviceOff = 0x30,

        IdentifyDeviceOn =0x31
    }
}
