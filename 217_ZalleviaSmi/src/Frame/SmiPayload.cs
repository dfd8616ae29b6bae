/*
 * Base for service payloads. Parse wraps a byte array in a reader and lets the default factory
 * pick and fill the payload type for the service.
 */
using System;
using Zallevia.Smi.Data;
using System.IO;
namespace Zallevia.Smi.Frame;

[Serializable]
public abstract class SmiPayload : DataObject
{
    public abstract ServiceId Service { get; }

    public static SmiPayload Parse(ServiceId service, byte[] bytes)
    {
        using (var reader = new SmiBinaryReader(new MemoryStream(bytes)))
        {
            return SmiPayloadFactory.Default.CreatePayload(service, reader);
        }
    }
}
