using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog.Enumerations;
namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog
{
    /// <summary>
    /// Result of the password change dialog, returned together with the old and new passwords.
    /// </summary>
    public class ChangePasswordDialogResult
    {
        /// <summary>
        /// The values are stored as given. Nothing is checked here against Result.
        /// </summary>
        public ChangePasswordDialogResult(ChangePasswordDialogResultValue result, string oldPassword, string newPassword)
        {
            Result = result;
            OldPassword = oldPassword;
            NewPassword = newPassword;
        }

        /// <summary>
        /// Gets the result of a password change.
        /// </summary>
        public ChangePasswordDialogResultValue Result { get; }

        /// <summary>
        /// Gets the old password. Returns null, if the operation was not successful.
        /// </summary>
        public string OldPassword { get; }

        /// <summary>
        /// Gets the new password. Returns null, if the operation was not successful.
        /// </summary>
        public string NewPassword { get; }
    }
}
