/*
 * Converts a WPF FrameworkElement into an INativeHandleContract through FrameworkElementAdapters,
 * as a TypeAdapter implementation.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Windows;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class NativeHandleContractConverter : TypeAdapter<FrameworkElement, INativeHandleContract>
    {
        public override INativeHandleContract Convert(FrameworkElement toConvert)
        {
            return FrameworkElementAdapters.ViewToContractAdapter(toConvert);
        }
    }
}
