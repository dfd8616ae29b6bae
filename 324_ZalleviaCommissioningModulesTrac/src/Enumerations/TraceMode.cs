/*
 * Record trace modes; Default is the zero value, so an unset TraceMode defaults to it.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations
{
    public enum TraceMode
    {
        Default,
        OverPlot
    }
}
