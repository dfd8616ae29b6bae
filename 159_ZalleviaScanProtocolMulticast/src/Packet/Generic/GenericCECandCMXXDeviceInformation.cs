// The generic device information of the CPX-CEC and CMXX devices as their device types read it from a scan answer;
// same layout as GenericCECandCMXXUploadDeviceInformation (marker 0xAA, C-bus hardware and software revision counts).
namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    public class GenericCECandCMXXDeviceInformation : GenericDeviceInformation
    {
        public GenericCECandCMXXDeviceInformation(byte[] genericInformation) : base(genericInformation)
        {
        }

        public bool IsValid => genericInformation != null && genericInformation.Length >= 3 && genericInformation[0] == 0xAA;

        public uint HardwareCBUSRevisionCount => genericInformation[1];

        public uint SoftwareCBUSRevisionCount => genericInformation[2];
    }
}
