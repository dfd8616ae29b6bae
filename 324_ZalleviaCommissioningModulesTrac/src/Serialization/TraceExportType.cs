/*
 * Names three trace export variants; Full is the default zero value.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    public enum TraceExportType
    {
        Full,
        Copy,
        Raw
    }
}
