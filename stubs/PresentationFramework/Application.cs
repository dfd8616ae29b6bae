// Stand-in for WPF's System.Windows.Application (PresentationFramework): the plug-in hosting takes the dispatcher of the
// running WPF application where there is one. No WPF application runs here, so there is none.
using System.Windows.Threading;

namespace System.Windows
{
    /// <summary>
    /// A WPF application, which owns the dispatcher of its main thread.
    /// </summary>
    public class Application : DispatcherObject
    {
        /// <summary>The application of this domain; null, as no WPF application is created here.</summary>
        public static Application Current { get; private set; }
    }
}
