/*
 * Read response: address and result from the base, then a 16-bit length and that many data bytes.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public class SmiReadResPayload : SmiResPayload
{
    public override ServiceId Service { get { return ServiceId.ReadRes; } }

    private byte[] _data;

    public byte[] Data
    {
        get
        {
            return _data ?? Array.Empty<byte>();
        }
        set
        {
            // The length is written as a ushort, so longer arrays are refused here rather than
            // truncated on write.
            if ((value != null) && (value.Length > ushort.MaxValue))
                throw new OverflowException("Max. data length exceeded!!");
            _data = value;
        }
    }

    public bool HasData { get { return Data.Length > 0; } }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        base.ReadFrom(reader);
        var length = reader.ReadUInt16();
        // Example: three data bytes go out as length 3 followed by the bytes. Reading back takes
        // exactly that many.
        Data = reader.ReadBytes(length);
    }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        base.WriteTo(writer);

        var data = Data;
        writer.Write((ushort)data.Length);
        writer.Write(data);
    }
}
