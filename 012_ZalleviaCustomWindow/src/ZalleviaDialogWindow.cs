/*
 * Turns a WPF Window into a dialog frame that the user cannot close with the system menu or
 * Alt+F4. The close command works only when the constructor's flag allows it. When the template is
 * applied, the window queues a resize to its content height, centered on its old bounds. It also
 * clears the native system-menu style through user32.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace Zallevia.CustomWindow
{
    public class ZalleviaDialogWindow : Window
    {
        #region Implementation of apperance
        static ZalleviaDialogWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ZalleviaDialogWindow), new FrameworkPropertyMetadata(typeof(ZalleviaDialogWindow)));
        }

        /// <summary>
        /// The flag is kept in a readonly field and read by the CanExecute handler of the close
        /// command. It shows or hides the close button and sets whether closing through the command
        /// is possible.
        /// </summary>
        public ZalleviaDialogWindow(bool isCloseButtonVisible)
        {
            _isCloseButtonVisible = isCloseButtonVisible;

            // Reads the screen DPI through reflection on a non-public SystemParameters property.
            // Only at 96 (100% scaling) are layout rounding and display-mode text switched on, to
            // give crisp pixels.
            double dpi = (int)typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
            if (dpi == 96)
            {
                UseLayoutRounding = true;
                SetValue(TextOptions.TextFormattingModeProperty, TextFormattingMode.Display);
            }

            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, CommandBinding_Executed, (sender, args) => { args.CanExecute = _isCloseButtonVisible; }));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Alt+F4 arrives as Key.System with SystemKey F4. Marking it handled stops the
            // keyboard from closing the window.
            if (e.Key == Key.System && e.SystemKey == Key.F4)
            {
                e.Handled = true;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The handle for RemoveSystemMenu comes from WindowInteropHelper at this point. The
            // centering runs later, at Loaded priority.
            CenterToScreen();
            RemoveSystemMenu();
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.CloseWindow(this);
        }
        #endregion

        #region Implementation of apperance helpers
        private void CenterToScreen()
        {
            double previosTopXPosition = Left;
            double previosTopYPosition = Top;
            double previosWidth = RestoreBounds.Width;
            double previosHeight = RestoreBounds.Height;

            // Position and restore size are taken before layout, and the new size is only known at
            // Loaded priority. The window is then shifted by half the size change. For example,
            // Left 100, old width 400 and actual width 300 give Left 150.
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
            {
                this.SizeToContent = SizeToContent.Height;

                Left = previosTopXPosition + ((previosWidth - ActualWidth) / 2);
                Top = previosTopYPosition + ((previosHeight - ActualHeight) / 2);

                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }));
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;
        private readonly bool _isCloseButtonVisible;

        private void RemoveSystemMenu()
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            // Clears only the WS_SYSMENU bit of the style read with GWL_STYLE and keeps every
            // other bit, which removes the native system menu and its close box.
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
        }
        #endregion
    }
}
