using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

public class SmiGenericFrame : SmiFrame
{
    /// <summary>
    /// Reinterprets the base payload as a generic payload.
    /// </summary>
    public new SmiGenericPayload Payload
    {
        get { return (SmiGenericPayload)base.Payload; }
        set { base.Payload = value; }
    }

    /// <summary>
    /// Parses a device address, a 16-bit service ID and a generic payload holding all remaining
    /// bytes, whatever the service.
    /// </summary>
    public override void ReadFrom(SmiBinaryReader reader)
    {
        DeviceAddress.ReadFrom(reader);
        var serviceId = (ServiceId)reader.ReadUInt16();
        Payload = new SmiGenericPayload(serviceId);
        Payload.ReadFrom(reader);
    }
}
