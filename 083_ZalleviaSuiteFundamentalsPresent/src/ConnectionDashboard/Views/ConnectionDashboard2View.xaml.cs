/*
 * Code-behind that turns a few UI gestures into calls on the IConnectionDashboard held in
 * DataContext. Leaving the state indicator or the error popup closes the popup once the pointer is
 * over neither of them. Pressing Enter in the device-name box commits the name through its
 * binding. A command binding starts the help display, and focusing the name box asks the model to
 * begin a rename, moving focus away if it refuses. Each handler reads DataContext when it runs and
 * leaves the model alone when it is not an IConnectionDashboard.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Infrastructure;
using FocusManager = System.Windows.Input.FocusManager;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;

namespace Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard.Views
{
    /// <summary>
    /// Interaction logic for ConnectionDashboard2View.xaml
    /// </summary>
    public partial class ConnectionDashboard2View
    {
        public ConnectionDashboard2View()
        {
            InitializeComponent();
            // Both elements share one handler, so the popup's state is judged from the pair rather
            // than from whichever element the pointer just left.
            DeviceStateIndicator.MouseLeave += PopupOnMouseLeave;
            ActiveErrorPopupView.MouseLeave += PopupOnMouseLeave;
        }

        private void PopupOnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            // Example: moving from the indicator straight into the popup raises MouseLeave on the
            // indicator while the popup's IsMouseOver is already true, so the popup stays open.
            if (DeviceStateIndicator.IsMouseOver == false && ActiveErrorPopupView.IsMouseOver == false)
            {
                var conDash = DataContext as IConnectionDashboard;
                if (conDash != null)
                {
                    conDash.IsPopupOpen = false;
                }
            }
        }

        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // rename component => renaming of deviceName invoked by confirming with enter
            if (DeviceNameTextBox.IsKeyboardFocusWithin && e.Key == Key.Return)
            {
                Keyboard.ClearFocus();
                var textProperty = TextBox.TextProperty;
                // When Text has no binding, be is null and nothing is written back.
                BindingExpression? be = BindingOperations.GetBindingExpression(DeviceNameTextBox, textProperty);
                be?.UpdateSource();
                // Marking the key handled stops the Return from reaching any other handler.
                e.Handled = true;
            }
        }

        /// <summary>
        /// The help command is never disabled.
        /// </summary>
        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e) =>
            e.CanExecute = true;

        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;

            var conDash = DataContext as IConnectionDashboard;
            // The help task is started but not awaited; its failures are routed to
            // ApplyExceptionHandler rather than to this handler.
            conDash?.ExecuteShowConnectionbarHelpAsync().ApplyExceptionHandler();
        }

        private void DeviceNameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var conDash = DataContext as IConnectionDashboard;
            if (conDash is not null)
            {
                if (!conDash.TryBeginRenameComponent())
                {
                    // Focus is moved off the box so that it cannot be edited while the model does
                    // not allow a rename.
                    UnFocus((FrameworkElement)sender);
                }
            }
        }

        /// <summary>
        /// Move the FocusedElement to FocusScope or one level above it
        /// </summary>
        void UnFocus(FrameworkElement current)
        {
            var parent = (FrameworkElement)current.Parent;
            // The loop climbs logical parents until it finds one that can take focus.
            while (parent is not null && parent.Focusable is false)
            {
                parent = (FrameworkElement)parent.Parent;
            }
            // If no focusable ancestor exists, parent ends as null and the focus scope's focused
            // element is set to null.
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parent);
        }
    }
}
