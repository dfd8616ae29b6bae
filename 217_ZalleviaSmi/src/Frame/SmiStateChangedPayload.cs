/*
 * Base state-changed payload: a new-state byte and a port qualifier byte. Subclasses append their
 * fields after these two. The factory selects this type for two bytes of data.
 */
using System;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

[Serializable]
public class SmiStateChangedPayload : SmiPayload
{
    public override ServiceId Service { get { return ServiceId.StateChanged; } }

    public SmiState NewState{ get; set; }

    public PortQualifierInfo PQI { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write((byte)NewState);
        writer.Write((byte)PQI);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        NewState = (SmiState)reader.ReadByte();
        PQI = (PortQualifierInfo)reader.ReadByte();
    }
}
