using System;

namespace Zallevia.Scan.SBOxMulticast
{
    /// <summary>
    /// SBO-M (SBOx hardware type SBO_M).
    /// </summary>
    public class SBO_M : DeviceBase
    {
        public const string ID = "{48c9b380-e1a1-4297-bd30-aea1fcb33854}";

        public SBO_M(IScanHandler scanHandler, ICommandManager commandManager)
            : base(commandManager, Protocol.Multicast.Packet.SBOx.HardwareTypeIds.SBO_M, new Guid(ID), "SBO-M", scanHandler)
        {
        }
    }
}
