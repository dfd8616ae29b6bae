// The protocol support flags the CEPE/CECC-AX/CPX-AP device types read from the generic device information. Layout
// (chosen because no file names it): byte 0 holds the flags, bit 0 ENGP, bit 1 ENGP over ENGT, bit 2 RSC.
namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    public class GenericProtocolDeviceInformation : GenericDeviceInformation
    {
        public GenericProtocolDeviceInformation(byte[] genericInformation) : base(genericInformation)
        {
        }

        private bool Flag(int bit) => genericInformation != null && genericInformation.Length > 0 && (genericInformation[0] & (1 << bit)) != 0;

        public bool SupportsENGP() => Flag(0);

        public bool SupportsENGPoverENGT() => Flag(1);

        public bool SupportsRSC() => Flag(2);
    }
}
