namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ChangePasswordDialog.Enumerations
{
    // The change password dialog view model finishes with one of these; the dialog manager starts from Canceled.

    /// <summary>
    /// How the change password dialog was closed.
    /// </summary>
    public enum ChangePasswordDialogResultValue
    {
        /// <summary>The password was not changed.</summary>
        Canceled,

        /// <summary>The password was changed.</summary>
        PasswordChanged
    }
}
