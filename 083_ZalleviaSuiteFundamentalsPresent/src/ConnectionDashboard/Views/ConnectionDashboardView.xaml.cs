/*
 * Code-behind that passes UI events to the IConnectionDashboard found in DataContext. The popup
 * closes when the pointer has left both the state indicator and the error popup. Enter inside the
 * device-name box clears focus and pushes the typed text to its bound source. A command binding
 * launches the help display without awaiting it. Focusing the name box asks the model to start a
 * rename, and focus moves up the tree when the model refuses.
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
    /// Interaction logic for ConnectionDashboardView.xaml
    /// </summary>
    public partial class ConnectionDashboardView
    {
        public ConnectionDashboardView()
        {
            InitializeComponent();
            // One handler serves both elements, so moving the pointer between them does not close
            // the popup.
            DeviceStateIndicator.MouseLeave += PopupOnMouseLeave;
            ActiveErrorPopupView.MouseLeave += PopupOnMouseLeave;
        }

        private void PopupOnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            // The popup closes only when neither element reports the mouse over it; with no
            // IConnectionDashboard context, nothing changes.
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
                // The source is updated explicitly from the binding expression; if Text is not
                // bound, be is null and the update is skipped.
                BindingExpression? be = BindingOperations.GetBindingExpression(DeviceNameTextBox, textProperty);
                be?.UpdateSource();
                // Handling the event keeps the Return key from going on to other elements.
                e.Handled = true;
            }
        }

        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e) =>
            e.CanExecute = true;

        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;

            var conDash = DataContext as IConnectionDashboard;
            // The returned task is not awaited; ApplyExceptionHandler receives it instead.
            conDash?.ExecuteShowConnectionbarHelpAsync().ApplyExceptionHandler();
        }

        private void DeviceNameTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var conDash = DataContext as IConnectionDashboard;
            if (conDash is not null)
            {
                if (!conDash.TryBeginRenameComponent())
                {
                    // If the rename cannot begin, focus leaves the text box for its nearest
                    // focusable ancestor.
                    UnFocus((FrameworkElement)sender);
                }
            }
        }

        private void UnFocus(FrameworkElement current)
        {
            var parent = (FrameworkElement)current.Parent;
            while (parent is not null && parent.Focusable is false)
            {
                parent = (FrameworkElement)parent.Parent;
            }
            // The walk ends at the first focusable ancestor or at null; a null parent sets the
            // scope's focused element to null.
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parent);
        }
    }
}
