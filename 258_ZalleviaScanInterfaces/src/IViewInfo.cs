/*
 * Declares read-only access to the main window, the active window and its text.
 */
namespace Zallevia.Scan.Interfaces
{
    public interface IViewInfo
    {
        object MainWindow { get; }
        object ActiveWindow { get; }

        string ActiveWindowText { get; }
    }
}
