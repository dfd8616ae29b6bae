using System;

namespace Zallevia.Scan.SBOxMulticast
{
    /// <summary>
    /// SBO-Q (SBOx hardware type SBO_Q).
    /// </summary>
    public class SBO_Q : DeviceBase
    {
        public const string ID = "{d4acd091-c384-4a22-8d75-9ecbdf054689}";

        public SBO_Q(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, Protocol.Multicast.Packet.SBOx.HardwareTypeIds.SBO_Q, new Guid(ID), "SBO-Q", scanHandler)
        {
        }
    }
}
