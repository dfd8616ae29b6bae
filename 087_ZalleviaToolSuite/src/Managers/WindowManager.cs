namespace Zallevia.ToolSuite.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Media;

    using log4net;

    using Zallevia.CoDeSys.Contract.View;
    using Zallevia.DialogService;
    using Zallevia.Suite.Design.ContextMenu;
    using Zallevia.ToolSuite.Core.Managers.CodeSys;
    using Zallevia.ToolSuite.SDK;

    using CoreResources = Zallevia.ToolSuite.Core.Properties.Resources;
    using WindowState = System.Windows.WindowState;

    /// <summary>
    /// Keeps the suite's main window and its state, and shows the CODESYS main form in its place. A close of the CODESYS
    /// main form is turned into a close of the suite window, which asks to save and shuts the tools down.
    /// </summary>
    public class WindowManager : BindableBase, IWindowManager
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(WindowManager));

        private readonly SystemInstances _systemInstances;
        private Window _mainWindow;
        private bool _startPageVisible;
        private bool _closeTriggeredByCodesys;

        public WindowManager(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            _systemInstances.CodesysManager.MainWindowClosing += CodesysManagerOnMainWindowClosing;
        }

        public WindowState WindowState
        {
            get => _mainWindow?.WindowState ?? WindowState.Normal;
            set
            {
                if (_mainWindow == null || _mainWindow.WindowState == value)
                {
                    return;
                }

                _mainWindow.WindowState = value;
                OnPropertyChanged();
            }
        }

        public bool StartPageVisible
        {
            get => _startPageVisible;
            set => SetProperty(ref _startPageVisible, value);
        }

        public Window MainWindow
        {
            get => _mainWindow;
            set
            {
                if (_mainWindow != null)
                {
                    _mainWindow.StateChanged -= MainWindowOnStateChanged;
                    _mainWindow.IsVisibleChanged -= MainWindowOnIsVisibleChanged;
                }

                _mainWindow = value;
                if (_mainWindow != null)
                {
                    _mainWindow.StateChanged += MainWindowOnStateChanged;
                    _mainWindow.IsVisibleChanged += MainWindowOnIsVisibleChanged;
                }

                OnPropertyChanged();
                OnPropertyChanged(nameof(WindowState));
                OnPropertyChanged(nameof(IsMainWindowVisible));
            }
        }

        public bool IsMainWindowVisible => _mainWindow?.IsVisible ?? false;

        public bool CloseTriggeredByCodesys
        {
            get => _closeTriggeredByCodesys;
            private set => SetProperty(ref _closeTriggeredByCodesys, value);
        }

        public WindowInfo CaptureMainWindow()
        {
            if (_mainWindow == null)
            {
                return null;
            }

            return new WindowInfo
            {
                Left = _mainWindow.Left,
                Top = _mainWindow.Top,
                Width = _mainWindow.Width,
                Height = _mainWindow.Height,
                WindowState = _mainWindow.WindowState,
                IsVisible = _mainWindow.IsVisible
            };
        }

        public void RestoreMainWindow(WindowInfo mainWindowInfo)
        {
            if (_mainWindow == null || mainWindowInfo == null)
            {
                return;
            }

            _mainWindow.WindowState = WindowState.Normal;
            _mainWindow.Left = mainWindowInfo.Left;
            _mainWindow.Top = mainWindowInfo.Top;
            _mainWindow.Width = mainWindowInfo.Width;
            _mainWindow.Height = mainWindowInfo.Height;
            _mainWindow.WindowState = mainWindowInfo.WindowState;
            if (!mainWindowInfo.IsVisible)
            {
                HideMainWindow();
            }
        }

        public void ShowMainWindow(bool alignWithCodesysWindow = false)
        {
            if (_mainWindow == null)
            {
                return;
            }

            if (alignWithCodesysWindow && _systemInstances.CodesysManager.MainForm is { } mainForm
                && mainForm.Handle != IntPtr.Zero && GetWindowRect(mainForm.Handle, out Rect codesysRect))
            {
                // The window rectangle is in device pixels; the window's position is in device-independent units.
                var source = PresentationSource.FromVisual(_mainWindow);
                Matrix toDevice = source?.CompositionTarget?.TransformFromDevice ?? Matrix.Identity;
                Point topLeft = toDevice.Transform(new Point(codesysRect.Left, codesysRect.Top));
                Point bottomRight = toDevice.Transform(new Point(codesysRect.Right, codesysRect.Bottom));
                _mainWindow.WindowState = WindowState.Normal;
                _mainWindow.Left = topLeft.X;
                _mainWindow.Top = topLeft.Y;
                _mainWindow.Width = Math.Max(bottomRight.X - topLeft.X, _mainWindow.MinWidth);
                _mainWindow.Height = Math.Max(bottomRight.Y - topLeft.Y, _mainWindow.MinHeight);
            }

            _mainWindow.ShowInTaskbar = true;
            _mainWindow.Show();
            if (_mainWindow.WindowState == WindowState.Minimized)
            {
                _mainWindow.WindowState = WindowState.Normal;
            }

            _mainWindow.Activate();
        }

        public void HideMainWindow()
        {
            _mainWindow?.Hide();
        }

        /// <summary>
        /// Shows the CODESYS main form in front and, when the sender is a context menu item of a component, opens its
        /// devices view with the devices the item's context collected. False when there is no main form or it fails.
        /// </summary>
        public static async Task<bool> ShowCodesysMainFormAsync(object sender, ICodesysManager codesysManager, IDialogService dialogService)
        {
            var mainForm = codesysManager.MainForm;
            if (mainForm == null)
            {
                if (sender != null)
                {
                    await dialogService.ShowMessageDialogAsync(string.Empty, CoreResources.SuiteCore_UnableToShowCODESYSMainWindow, DialogIcon.Exclamation, DialogButtons.Ok);
                }

                return false;
            }

            try
            {
                var suiteWindow = Application.Current?.MainWindow;
                if (suiteWindow != null && suiteWindow.IsVisible)
                {
                    await mainForm.SetPositionAsync(new WindowInteropHelper(suiteWindow).Handle);
                }

                await mainForm.ShowAsync();
                if (sender is ContextMenuItemBaseViewModel { Context: object[] context } && context.OfType<IEnumerable<Guid>>().FirstOrDefault() is { } devices)
                {
                    await mainForm.OpenDevicesViewAsync(devices.ToArray());
                }

                await mainForm.BringToFrontAsync();
                await mainForm.ActivateAsync();
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("Unable to show the CODESYS main window.", ex);
                return false;
            }
        }

        private void CodesysManagerOnMainWindowClosing(object sender, IClosingEventArgs e)
        {
            var mainWindow = _mainWindow;
            if (mainWindow == null)
            {
                return;
            }

            // The suite decides: CODESYS stays open until the suite window has closed, and the suite asks to save first.
            e.Cancel(CoreResources.SuiteCore_FASMainWindowShownInstead);
            mainWindow.Dispatcher.InvokeAsync(() =>
            {
                CloseTriggeredByCodesys = true;
                try
                {
                    mainWindow.Close();
                }
                finally
                {
                    CloseTriggeredByCodesys = false;
                }
            });
        }

        private void MainWindowOnStateChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(WindowState));
        }

        private void MainWindowOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(IsMainWindowVisible));
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(IntPtr hWnd, out Rect lpRect);
    }
}
