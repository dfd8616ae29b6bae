/*
 * Two-way contract for serializing an object through the SMI binary writer and reader.
 */
namespace Zallevia.Smi.Data
{
    public interface ISmiBinaryReadWrite
    {
        void WriteTo(SmiBinaryWriter writer);

        void ReadFrom(SmiBinaryReader reader);
    }
}
