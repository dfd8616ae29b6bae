namespace Zallevia.ToolSuite.Managers
{
    using System.Windows;

    /// <summary>
    /// Position, size, state and visibility of the main window at one moment, as
    /// <see cref="IWindowManager.CaptureMainWindow"/> takes them and
    /// <see cref="IWindowManager.RestoreMainWindow"/> puts them back.
    /// </summary>
    public class WindowInfo
    {
        public double Left { get; set; }

        public double Top { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public WindowState WindowState { get; set; }

        public bool IsVisible { get; set; }
    }
}
