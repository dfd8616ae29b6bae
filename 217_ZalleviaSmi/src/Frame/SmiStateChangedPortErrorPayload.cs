/*
 * Appends a 16-bit port event after the state and qualifier bytes. The factory picks this type
 * when the state-changed data is four bytes long.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame; 

[Serializable]
public class SmiStateChangedPortErrorPayload : SmiStateChangedPayload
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
