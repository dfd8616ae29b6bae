using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan
{
    /// <summary>
    /// Base of the active window information the program gives SystemInstances.ViewInfo: the main window it was made with;
    /// the UI toolkit tells the active window and its title.
    /// </summary>
    public abstract class ViewInfoBase : IViewInfo
    {
        protected ViewInfoBase(object mainWindow)
        {
            MainWindow = mainWindow;
        }

        public object MainWindow { get; private set; }

        public abstract object ActiveWindow { get; }

        public abstract string ActiveWindowText { get; }
    }
}
