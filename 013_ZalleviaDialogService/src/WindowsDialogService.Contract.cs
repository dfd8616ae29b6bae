using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Zallevia.DialogService
{
    /// <summary>
    /// The members of <see cref="IDialogService"/> on the standard Windows dialogs: file and folder pickers and the
    /// message box without an owner view model, custom, progress and login dialogs as plain windows.
    /// </summary>
    public partial class WindowsDialogService
    {
        public event EventHandler DialogOpening;

        public event EventHandler DialogClosed;

        public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog fileDialog)
        {
            return ShowOpenFileDialogAsync(fileDialog, null);
        }

        public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog fileDialog)
        {
            return ShowSaveFileDialogAsync(fileDialog, null);
        }

        public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog)
        {
            return ShowFolderBrowserDialogAsync(folderBrowserDialog, null);
        }

        /// <summary>
        /// Shows the message box whose button set holds the given buttons and returns the id of the pressed one.
        /// </summary>
        public async Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons)
        {
            var ids = (buttons ?? new DialogButton[0]).Select(b => b.Id).ToList();
            var button = DialogButton.OK;
            if (ids.Contains((int)DialogResult.Yes) && ids.Contains((int)DialogResult.No))
                button = ids.Contains((int)DialogResult.Cancel) ? DialogButton.YesNoCancel : DialogButton.YesNo;
            else if (ids.Contains((int)DialogResult.Cancel))
                button = DialogButton.OkCancel;

            DialogOpening?.Invoke(this, EventArgs.Empty);
            try
            {
                return (int)await ShowMessageDialogAsync(message, caption, button, icon);
            }
            finally
            {
                DialogClosed?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The standard message box offers no "don't show again": these dialogs are shown each time.
        /// </summary>
        public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons)
        {
            return ShowMessageDialogAsync(message, caption, icon, buttons);
        }

        public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons)
        {
            return ShowMessageDialogAsync(message, caption, icon, (buttons ?? new DialogButton[0]).Concat(nonRememberableButtons ?? new DialogButton[0]).ToArray());
        }

        public async Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, bool isReturningSavedResult, params DialogButton[] buttons)
        {
            return await ShowMessageDialogAsync(message, caption, icon, buttons);
        }

        public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction)
        {
            return ShowCustomDialogAsync(customDialog, dialogId, dialogResultAction, Enumerable.Empty<string>());
        }

        public async Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults)
        {
            await ShowCustomDialogAsync(customDialog);
            return dialogResultAction?.Invoke();
        }

        public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult)
        {
            return ShowCustomDialogAsync(customDialog, dialogId, dialogResultAction, Enumerable.Empty<string>());
        }

        /// <summary>
        /// Dims the registered owner windows while a dialog is open.
        /// </summary>
        public void ShowGrayScreenOverlay()
        {
            foreach (var parent in _registeredParents)
                parent.Opacity = 0.5;
        }

        public void HideGrayScreenOverlay()
        {
            foreach (var parent in _registeredParents)
                parent.ClearValue(UIElement.OpacityProperty);
        }

        public Task ShowCustomDialogAsync(ICustomDialog customDialog)
        {
            DialogOpening?.Invoke(this, EventArgs.Empty);
            var window = CreateWindow(customDialog.Caption, customDialog.Content);
            EventHandler closingRequired = (sender, args) => window.Dispatcher.BeginInvoke(new Action(window.Close));
            customDialog.ClosingRequired += closingRequired;
            window.Closed += (sender, args) => customDialog.ClosingRequired -= closingRequired;
            window.ShowDialog();
            DialogClosed?.Invoke(this, EventArgs.Empty);
            return Task.FromResult(0);
        }

        public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
        {
            if (progressDialog.HasCompleted)
                return Task.FromResult(0);

            var text = new TextBlock { Margin = new Thickness(8) };
            text.SetBinding(TextBlock.TextProperty, new Binding(nameof(IProgressDialog.Message)) { Source = progressDialog });
            var bar = new ProgressBar { Height = 16, Margin = new Thickness(8), Maximum = 100 };
            bar.SetBinding(ProgressBar.ValueProperty, new Binding(nameof(IProgressDialog.ProgressPercent)) { Source = progressDialog });
            var panel = new StackPanel();
            panel.Children.Add(text);
            panel.Children.Add(bar);

            var window = CreateWindow(progressDialog.Caption, panel);
            EventHandler completed = (sender, args) => window.Dispatcher.BeginInvoke(new Action(window.Close));
            progressDialog.Completed += completed;
            window.Closed += (sender, args) => progressDialog.Completed -= completed;
            window.Show();
            return Task.FromResult(0);
        }

        public Task<(DialogResult dialogResult, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog)
        {
            var user = new TextBox { Text = extendedPasswordDialog.Username, Margin = new Thickness(8) };
            var password = new PasswordBox { Password = extendedPasswordDialog.Password, Margin = new Thickness(8) };
            var result = DialogResult.Cancel;
            var ok = new Button { Content = "OK", IsDefault = true, Margin = new Thickness(8) };
            var cancel = new Button { Content = "Cancel", IsCancel = true, Margin = new Thickness(8) };
            var panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = extendedPasswordDialog.Message, Margin = new Thickness(8) });
            panel.Children.Add(user);
            panel.Children.Add(password);
            panel.Children.Add(ok);
            panel.Children.Add(cancel);

            var window = CreateWindow(extendedPasswordDialog.Caption, panel);
            ok.Click += (sender, args) => { result = DialogResult.Ok; window.Close(); };
            window.ShowDialog();

            if (result == DialogResult.Ok)
            {
                extendedPasswordDialog.Username = user.Text;
                extendedPasswordDialog.Password = password.Password;
            }

            return Task.FromResult((result, extendedPasswordDialog.Username, extendedPasswordDialog.Password));
        }

        public Task<(DialogResult dialogResult, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon)
        {
            var password = new PasswordBox { Margin = new Thickness(8) };
            var result = DialogResult.Cancel;
            var ok = new Button { Content = "OK", IsDefault = true, Margin = new Thickness(8) };
            var cancel = new Button { Content = "Cancel", IsCancel = true, Margin = new Thickness(8) };
            var panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = message, Margin = new Thickness(8) });
            panel.Children.Add(password);
            panel.Children.Add(ok);
            panel.Children.Add(cancel);

            DialogOpening?.Invoke(this, EventArgs.Empty);
            var window = CreateWindow(caption, panel);
            ok.Click += (sender, args) => { result = DialogResult.Ok; window.Close(); };
            window.ShowDialog();
            DialogClosed?.Invoke(this, EventArgs.Empty);

            return Task.FromResult((result, result == DialogResult.Ok ? password.Password : string.Empty));
        }

        private Window CreateWindow(string caption, object content)
        {
            return new Window
            {
                Title = caption,
                Content = content,
                Owner = FindOwner(null),
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
        }
    }
}
