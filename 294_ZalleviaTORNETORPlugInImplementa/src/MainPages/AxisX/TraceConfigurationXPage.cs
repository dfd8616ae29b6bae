/*
 * Binds the trace configuration page to axis index 0 and overrides nothing else.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisX
{
    public class TraceConfigurationXPage : TraceConfigurationPage
    {
        protected override int AxisIndex
        {
            get { return (0); }
        }
    }
}
