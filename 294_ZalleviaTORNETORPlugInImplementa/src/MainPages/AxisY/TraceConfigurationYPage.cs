/*
 * Binds the trace configuration page to axis index 1 and overrides nothing else.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
    public class TraceConfigurationYPage : TraceConfigurationPage
    {
        protected override int AxisIndex
        {
            get { return (1); }
        }
    }
}
