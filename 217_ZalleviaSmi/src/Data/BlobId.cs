/*
 * Wraps one 16-bit blob identifier, written and read as a single Int16 and printed as "Blob Id =
 * n".
 */
namespace Zallevia.Smi.Data;

public class BlobId : DataObject
{
    public short BlobIdentifier { get; set; }

    public override void WriteTo(SmiBinaryWriter writer)
    {
        writer.Write(BlobIdentifier);
    }

    public override void ReadFrom(SmiBinaryReader reader)
    {
        BlobIdentifier = reader.ReadInt16();
    }

    public override string ToString()
    {
        return $"Blob Id = {BlobIdentifier}";
    }
}
