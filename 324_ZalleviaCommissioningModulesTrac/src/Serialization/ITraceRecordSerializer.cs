/*
 * Adds reading single trace records back from bytes to the base.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public interface ITraceRecordSerializer : ITraceRecordSerializerBase
    {
        ITraceRecord Deserialize(byte[] dataBytes, bool keepCreationDate);
    }
}
