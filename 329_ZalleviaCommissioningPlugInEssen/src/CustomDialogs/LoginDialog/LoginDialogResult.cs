using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog.Enumerations;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog
{
    /// <summary>
    /// The result of the loginDialog.
    /// </summary>
    public class LoginDialogResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginDialogResult"/> class.
        /// </summary>
        /// <param name="loginResult">The result value how the dialog was closed.</param>
        /// <param name="userName">The entered username.</param>
        /// <param name="password">The entered password.</param>

        public LoginDialogResult(LoginDialogResultValue loginResult, string userName, string password)
        {
            // Tells how the dialog was closed; UserName and Password are stored as entered,
            // without checks.
            LoginResult = loginResult;
            UserName = userName;
            // The password is held as a plain string for the lifetime of this result.
            Password = password;
        }

        /// <summary>
        /// Gets the how the dialog was closed.
        /// </summary>
        public LoginDialogResultValue LoginResult { get; }

        /// <summary>
        /// Gets the userName
        /// </summary>
        public string UserName { get; }

        /// <summary>
        /// Gets the password
        /// </summary>
        public string Password { get; }
    }
}
