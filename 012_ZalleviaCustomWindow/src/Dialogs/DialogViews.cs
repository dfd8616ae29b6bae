using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Zallevia.DialogService;

namespace Zallevia.CustomWindow.Dialogs
{
    // The dialogs ZalleviaDialogService shows in a dialog window or over the main window; it waits on
    // the given event until they are done.

    /// <summary>
    /// Shows caption, message and one button per <see cref="DialogButton"/>; a click stores the
    /// button's id in <see cref="Result"/> and sets the wait handle. A dialog that can be deactivated
    /// also shows a "don't show again" box.
    /// </summary>
    public class MessageDialog : UserControl
    {
        private readonly ManualResetEvent _done;
        private readonly CheckBox _deactivate = new CheckBox { Content = DeactivateText, Margin = new Thickness(0, 12, 0, 0) };

        internal const string DeactivateText = "Don't show this message again";

        public MessageDialog(string message, string caption, DialogButton[] buttons, DialogIcon icon, ManualResetEvent done, bool canDeactivate = false)
        {
            _done = done;
            Icon = icon;
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = caption ?? string.Empty, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) });
            panel.Children.Add(new TextBlock { Text = message ?? string.Empty, TextWrapping = TextWrapping.Wrap });
            var buttonRow = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            foreach (var dialogButton in buttons ?? new DialogButton[0])
            {
                var button = new Button
                {
                    Content = dialogButton.Label,
                    IsDefault = dialogButton.IsDefault,
                    IsCancel = dialogButton.IsCancel,
                    MinWidth = 80,
                    Margin = new Thickness(8, 0, 0, 0),
                    DataContext = dialogButton
                };
                button.Click += (s, e) => Close(dialogButton.Id);
                buttonRow.Children.Add(button);
            }
            if (canDeactivate)
            {
                _deactivate.Click += (s, e) => IsDeactivated = _deactivate.IsChecked == true;
                panel.Children.Add(_deactivate);
            }
            panel.Children.Add(buttonRow);
            Content = panel;
        }

        public DialogIcon Icon { get; }

        /// <summary>
        /// True when the user asked not to show the dialog again (kept apart from the box, so any thread can read it).
        /// </summary>
        public bool IsDeactivated { get; private set; }

        /// <summary>
        /// Id of the pressed button (<see cref="DialogResult.None"/> until one is pressed).
        /// </summary>
        public int Result { get; private set; }

        private void Close(int id)
        {
            Result = id;
            _done?.Set();
        }
    }

    /// <summary>
    /// Shows the caption and content of an <see cref="ICustomDialog"/> until it asks to close.
    /// </summary>
    public class CustomDialog : UserControl
    {
        private readonly ICustomDialog _customDialog;
        private readonly ManualResetEvent _done;
        private readonly CheckBox _deactivate = new CheckBox { Content = MessageDialog.DeactivateText, Margin = new Thickness(0, 12, 0, 0) };

        public CustomDialog(ICustomDialog customDialog, bool isFullScreen, ManualResetEvent done, bool canDeactivate = false)
        {
            _customDialog = customDialog ?? throw new ArgumentNullException(nameof(customDialog));
            _done = done;
            IsFullScreen = isFullScreen;
            DataContext = customDialog;
            var panel = new DockPanel { Margin = new Thickness(16) };
            var header = new TextBlock { Text = customDialog.Caption ?? string.Empty, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) };
            DockPanel.SetDock(header, Dock.Top);
            panel.Children.Add(header);
            if (canDeactivate)
            {
                _deactivate.Click += (s, e) => IsDeactivated = _deactivate.IsChecked == true;
                DockPanel.SetDock(_deactivate, Dock.Bottom);
                panel.Children.Add(_deactivate);
            }
            panel.Children.Add(new ContentPresenter { Content = customDialog.Content });
            Content = panel;
            customDialog.ClosingRequired += OnClosingRequired;
        }

        public bool IsFullScreen { get; }

        /// <summary>
        /// True when the user asked not to show the dialog again (kept apart from the box, so any thread can read it).
        /// </summary>
        public bool IsDeactivated { get; private set; }

        private void OnClosingRequired(object sender, EventArgs e)
        {
            _customDialog.ClosingRequired -= OnClosingRequired;
            _done?.Set();
        }
    }

    /// <summary>
    /// Shows caption, message, progress bar and (when available) a cancel button of the
    /// <see cref="IProgressDialog"/> set as DataContext.
    /// </summary>
    public class ProgressDialog : UserControl
    {
        public ProgressDialog()
        {
            var panel = new StackPanel { Margin = new Thickness(16), MinWidth = 300 };
            var caption = new TextBlock { FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) };
            caption.SetBinding(TextBlock.TextProperty, new Binding(nameof(IProgressDialog.Caption)));
            var message = new TextBlock { TextWrapping = TextWrapping.Wrap };
            message.SetBinding(TextBlock.TextProperty, new Binding(nameof(IProgressDialog.Message)));
            var bar = new ProgressBar { Height = 12, Minimum = 0, Maximum = 100, Margin = new Thickness(0, 8, 0, 0) };
            bar.SetBinding(RangeBase.ValueProperty, new Binding(nameof(IProgressDialog.ProgressPercent)));
            bar.SetBinding(UIElement.VisibilityProperty, new Binding(nameof(IProgressDialog.IsProgressVisible)) { Converter = new BooleanToVisibilityConverter() });
            var cancel = new Button { Content = "Cancel", HorizontalAlignment = HorizontalAlignment.Right, MinWidth = 80, Margin = new Thickness(0, 12, 0, 0) };
            cancel.SetBinding(Button.CommandProperty, new Binding(nameof(IProgressDialog.CancelCommand)));
            cancel.SetBinding(UIElement.VisibilityProperty, new Binding(nameof(IProgressDialog.IsCancelCommandVisible)) { Converter = new BooleanToVisibilityConverter() });
            panel.Children.Add(caption);
            panel.Children.Add(message);
            panel.Children.Add(bar);
            panel.Children.Add(cancel);
            Content = panel;
        }
    }
}
