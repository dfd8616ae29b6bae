/*
 * Builds each packet prefix from the packet id, written as four uppercase hex digits plus fixed
 * text. The increment and the formatting both run under the lock, so concurrent calls do not
 * interleave.
 */
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication
{
    public class EthernetPrefixGenerator : IPrefixGenerator
    {
        public string GeneratePrefix()
        {
            lock (packetGenerationLockObject)
            {
                // The id is raised before use, so the first prefix carries 0002. After FFFF it
                // restarts at 0001, so 0 never appears.
                if (ethernetPacketId == 0xffff)
                {
                    ethernetPacketId = 1;
                }
                else
                {
                    ethernetPacketId++;
                }

                return string.Format("{0:X4}MTX     0000    ", ethernetPacketId);
            }

        }

        private ushort ethernetPacketId = 1;

        private readonly object packetGenerationLockObject = new object();

    }
}
