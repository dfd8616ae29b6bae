/*
 * Appends a 16-bit port event after all the operate fields. That makes 13 data bytes, the length
 * at which the factory picks this type.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame; 

[Serializable]
public class SmiStateChangedValidationErrorPayload : SmiStateChangedOperatePayload
{
    public PortEvent PortEvent { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        base.WriteTo(writer);
        writer.Write((ushort)PortEvent);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        base.ReadFrom(reader);
        PortEvent = (PortEvent)reader.ReadUInt16();
    }
}
