using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Zallevia.CustomWindow.ExtendedPasswordViewModels;
using Zallevia.DialogService;

namespace Zallevia.CustomWindow.Dialogs
{
    // The login dialog ZalleviaDialogService shows for ShowExtendedPasswordDialogAsync, laid out in code as MessageDialog is.

    /// <summary>
    /// Shows caption, message, a user name box, a password box and the buttons; a click stores the button's id and the
    /// entered values and sets the wait handle.
    /// </summary>
    public class ExtendedPasswordDialog : UserControl
    {
        private readonly ManualResetEvent _done;
        private readonly TextBox _username;
        private readonly PasswordBox _password;

        public ExtendedPasswordDialog(IExtendedPasswordDialog model, ManualResetEvent done)
        {
            _done = done;
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = model.Caption ?? string.Empty, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) });
            panel.Children.Add(new TextBlock { Text = model.Message ?? string.Empty, TextWrapping = TextWrapping.Wrap });
            _username = new TextBox { Text = model.Username ?? string.Empty, Margin = new Thickness(0, 8, 0, 0) };
            panel.Children.Add(_username);
            _password = new PasswordBox { Password = model.Password ?? string.Empty, Margin = new Thickness(0, 8, 0, 0) };
            panel.Children.Add(_password);
            var buttonRow = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            foreach (var dialogButton in (model as ExtendedPasswordViewModel)?.Buttons ?? DialogButtons.LoginCancel)
            {
                var button = new Button
                {
                    Content = dialogButton.Label,
                    IsDefault = dialogButton.IsDefault,
                    IsCancel = dialogButton.IsCancel,
                    MinWidth = 80,
                    Margin = new Thickness(8, 0, 0, 0)
                };
                button.Click += (s, e) => Close(dialogButton.Id);
                buttonRow.Children.Add(button);
            }
            panel.Children.Add(buttonRow);
            Content = panel;
        }

        /// <summary>
        /// Id of the pressed button (<see cref="DialogResult.None"/> until one is pressed).
        /// </summary>
        public int Result { get; private set; }

        public string Username { get; private set; }

        public string Password { get; private set; }

        private void Close(int id)
        {
            Result = id;
            Username = _username.Text;
            Password = _password.Password;
            _done?.Set();
        }
    }
}
