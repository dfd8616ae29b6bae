/*
 * Payload for any service kept as raw bytes. The service ID is fixed at construction. ReadFrom
 * copies every remaining stream byte through GenericDataObject, and WriteTo emits them with no
 * length prefix.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public class SmiGenericPayload : SmiPayload
{
    public SmiGenericPayload(ServiceId serviceId)
    {
        Service = serviceId;
    }

    public override ServiceId Service { get; }

    private byte[] _data;

    public byte[] Data
    {
        get { return _data ?? Array.Empty<byte>(); }
        set { _data = value; }
    }

    /// <summary>
    /// False both when Data is unset and when it is empty.
    /// </summary>
    public bool HasData { get { return Data.Length > 0; } }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        var data = new GenericDataObject();
        data.ReadFrom(reader);
        this.Data = data.Data;
    }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write(Data);
    }
}
