/*
 * Adds writing and reading of multi trace records to the base, with the file format chosen on each
 * call.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public interface IMultiTraceRecordSerializer : ITraceRecordSerializerBase
    {
        byte[] Serialize(IMultiTraceRecord multiTraceRecord, FileFormat fileFormat);

        IMultiTraceRecord Deserialize(byte[] dataBytes, bool keepCreationDate);
    }
}
