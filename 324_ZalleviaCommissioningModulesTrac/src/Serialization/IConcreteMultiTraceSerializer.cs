/*
 * Writes multi trace records and, by inheritance, single trace records too.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public interface IConcreteMultiTraceSerializer : IConcreteTraceSerializer
    {
        byte[] Serialize(IMultiTraceRecord multiTraceRecord);
    }
}
