/*
 * Turns one trace record into bytes in a single format.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public interface IConcreteTraceSerializer
    {
        byte[] Serialize(ITraceRecord traceRecord);
    }
}
