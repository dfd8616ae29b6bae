using Zallevia.DialogService;

namespace Zallevia.CustomWindow.ExtendedPasswordViewModels
{
    /// <summary>
    /// The content of a login dialog; the dialog writes the entered user name and password back.
    /// </summary>
    public class ExtendedPasswordViewModel : IExtendedPasswordDialog
    {
        public ExtendedPasswordViewModel(string message, string caption, string username, string password, DialogButton[] buttons,
            DialogIcon icon, bool isCloseButtonVisible, byte[] imageData)
        {
            Message = message;
            Caption = caption;
            Username = username;
            Password = password;
            Buttons = buttons;
            Icon = icon;
            IsCloseButtonVisible = isCloseButtonVisible;
            ImageData = imageData;
        }

        public string Message { get; }

        public string Caption { get; }

        public string Username { get; set; }

        public string Password { get; set; }

        public DialogButton[] Buttons { get; }

        public DialogIcon? Icon { get; }

        public bool IsCloseButtonVisible { get; }

        public byte[] ImageData { get; }
    }
}
