/*
 * Adds vendor ID, device ID, revision and input and output lengths after the state and qualifier
 * bytes. WriteTo and ReadFrom handle these fields in the same order. The factory picks this type
 * when the state-changed data is 11 bytes long, giving size 32. The validation-error payload
 * builds on this layout.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public class SmiStateChangedOperatePayload : SmiStateChangedPayload
{
    public ushort VendorId { get; set; }

    public uint DeviceId { get; set; }

    public byte Revision { get; set; }

    public byte DeviceInputLength { get; set; }

    public byte DeviceOutputLength { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        base.WriteTo(writer);
        writer.Write(VendorId);
        writer.Write(DeviceId);
        writer.Write(Revision);
        writer.Write(DeviceInputLength);
        writer.Write(DeviceOutputLength);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        base.ReadFrom(reader);
        VendorId = reader.ReadUInt16();
        DeviceId = reader.ReadUInt32();
        Revision = reader.ReadByte();
        DeviceInputLength = reader.ReadByte();
        DeviceOutputLength = reader.ReadByte();
    }
}
