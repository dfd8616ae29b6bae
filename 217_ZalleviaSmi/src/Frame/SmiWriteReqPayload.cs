/*
 * Write request: the address, then a ushort length and that many data bytes. Data reads as empty
 * when unset and refuses arrays over 65535 bytes, because the length must fit the ushort prefix.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public class SmiWriteReqPayload : SmiReqResPayload
{
    public override ServiceId Service => ServiceId.WriteReq;

    private byte[] _data;

    public byte[] Data
    {
        get { return _data ?? Array.Empty<byte>(); }
        set
        {
            if ((value != null) && (value.Length > ushort.MaxValue))
                throw new OverflowException("Max. data length exceeded!!");
            _data = value;
        }
    }

    /// <summary>
    /// Tests the field directly, which gives the same answer as testing the length of Data.
    /// </summary>
    public bool HasData { get { return (_data != null) && _data.Length > 0; } }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        base.ReadFrom(reader);
        var length = reader.ReadUInt16();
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
