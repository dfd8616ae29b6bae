// Stand-in for WPF's System.Windows.WindowState (PresentationFramework): the state of a window, a plain value the suite's
// settings (171) keep for the main window; here nothing shows a window.
namespace System.Windows
{
    public enum WindowState
    {
        Normal = 0,
        Minimized = 1,
        Maximized = 2
    }
}
