/*
 * Tests bytes for one multi trace format and builds a record from them.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public interface IConcreteMultiTraceDeserializer
    {
        IMultiTraceRecord Deserialize(byte[] dataBytes, bool keepCreationDate);

        bool Supports(byte[] dataBytes);
    }
}
