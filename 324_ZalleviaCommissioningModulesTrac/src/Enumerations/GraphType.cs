/*
 * Kinds of graph; XyPlot is the zero value, so an unset GraphType defaults to it.
 */
namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations
{
    public enum GraphType
    {
        XyPlot,
        BoxPlot,
        Histogram
    }
}
