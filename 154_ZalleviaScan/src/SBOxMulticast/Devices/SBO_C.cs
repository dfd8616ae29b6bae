using System;

namespace Zallevia.Scan.SBOxMulticast
{
    /// <summary>
    /// SBO-C (SBOx hardware type SBO_C).
    /// </summary>
    public class SBO_C : DeviceBase
    {
        public const string ID = "{b24c49fb-04ed-4b07-89f4-356768a46e2c}";

        public SBO_C(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, Protocol.Multicast.Packet.SBOx.HardwareTypeIds.SBO_C, new Guid(ID), "SBO-C", scanHandler)
        {
        }
    }
}
