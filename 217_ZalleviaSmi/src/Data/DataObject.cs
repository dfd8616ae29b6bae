/*
 * Base for the binary SMI objects. Subclasses supply WriteTo and ReadFrom, and ToByteArray runs
 * WriteTo into a memory stream and returns its bytes.
 */
using System;
using System.IO;
namespace Zallevia.Smi.Data;

[Serializable]
public abstract class DataObject : ISmiBinaryReadWrite
{
    public abstract void WriteTo(SmiBinaryWriter writer);
    public abstract void ReadFrom(SmiBinaryReader reader);

    public byte[] ToByteArray()
    {
        using (var stream = new MemoryStream())
        {
            var writer = new SmiBinaryWriter(stream);
            WriteTo(writer);
            return stream.ToArray();
        }
    }
}
