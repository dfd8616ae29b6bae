/*
 * Writes a trace record in a chosen file format and tests bytes for support.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public interface ITraceRecordSerializerBase
    {
        byte[] Serialize(ITraceRecord traceRecord, FileFormat fileFormat);

        bool Supports(byte[] dataBytes);
    }
}
