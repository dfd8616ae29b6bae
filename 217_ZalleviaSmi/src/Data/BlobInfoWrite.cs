/*
 * Serializes a header byte, a 32-bit maximum blob size and a one-byte maximum frame size. ReadFrom
 * must take the fields in the same order that WriteTo emits them.
 */
namespace Zallevia.Smi.Data;

public class BlobInfoWrite : DataObject
{
    public BlobHeader BlobHeader { get; set; }
    public uint MaxBlobSize { get; set; }
    public byte MaxFrameSize { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write((byte)BlobHeader);
        writer.Write(MaxBlobSize);
        writer.Write(MaxFrameSize);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        BlobHeader = (BlobHeader)reader.ReadByte();
        MaxBlobSize = reader.ReadUInt32();
        MaxFrameSize = reader.ReadByte();
    }
}
