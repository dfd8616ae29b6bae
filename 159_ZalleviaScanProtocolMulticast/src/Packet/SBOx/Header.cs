// The SBOx header used by SBOxCommand; the generic layout under the name "SBOX".
namespace Zallevia.Scan.Protocol.Multicast.Packet.SBOx
{
    public class Header : Generic.Header
    {
        public Header()
        {
        }

        public Header(uint hardwareTypeId, byte[] destinationId, int command, ushort commandVersion)
            : base(hardwareTypeId, destinationId, command, commandVersion)
        {
        }

        protected override string HeaderName => "SBOX";

        protected override Generic.Header CreateEmpty()
        {
            return new Header();
        }
    }
}
