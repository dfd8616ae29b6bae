// Stand-in for WPF's System.Windows.FrameworkElement (PresentationFramework): the tool pipeline asks whether a
// service's type is this one before it hands the result across; no element is ever created here, as WPF does not run.
using System.Windows.Threading;

namespace System.Windows
{
    /// <summary>
    /// A WPF element; it belongs to the dispatcher of the thread that created it.
    /// </summary>
    public class FrameworkElement : DispatcherObject
    {
    }
}
