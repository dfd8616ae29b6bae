/*
 * Contract for the main window with change notification. It offers window state, visibility of the
 * start page and the window, capture and restore through WindowInfo, and show or hide with
 * optional alignment to the Codesys window.
 */
namespace Zallevia.ToolSuite.Managers
{
    using System.ComponentModel;
    using System.Windows;

    public interface IWindowManager : INotifyPropertyChanged
    {
        WindowState WindowState { get; set; }

        bool StartPageVisible { get; set; }

        Window MainWindow { get; set; }

        bool IsMainWindowVisible { get; }

        bool CloseTriggeredByCodesys { get; }

        /// <summary>
        /// The WindowInfo returned here is what RestoreMainWindow takes back.
        /// </summary>
        WindowInfo CaptureMainWindow();

        void RestoreMainWindow(WindowInfo mainWindowInfo);

        void ShowMainWindow(bool alignWithCodesysWindow = false);

        void HideMainWindow();
    }
}
