/*
 * Stores one master configuration status byte per record. Each record writes or reads its byte and
 * then lets LinkedDataObject handle the records after it.
 */
using System;
namespace Zallevia.Smi.Data;

[Serializable]
public class McsDataObject : LinkedDataObject<McsDataObject>
{
    public MasterConfigStatus MasterConfigStatus { get; set; }


    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write((byte)MasterConfigStatus);

        base.WriteTo(writer);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        MasterConfigStatus = (MasterConfigStatus)reader.ReadByte();

        base.ReadFrom(reader);
    }

    protected override string ToSingleString()
    {
        return $"({MasterConfigStatus})";
    }
}
