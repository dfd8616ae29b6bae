/*
 * Holds a one-byte blob header followed by raw blob bytes.
 */
namespace Zallevia.Smi.Data;

public class BlobCh : DataObject
{
    public BlobHeader BlobHeader { get; set; }
    public byte[] BlobData { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write((byte)BlobHeader);
        writer.Write(BlobData);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        BlobHeader = (BlobHeader)reader.ReadByte();
        // Takes every byte left in the stream as data, so it relies on the stream being seekable.
        BlobData = reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position));
    }
}
