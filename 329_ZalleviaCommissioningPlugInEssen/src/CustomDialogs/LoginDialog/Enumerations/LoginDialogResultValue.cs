namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.LoginDialog.Enumerations
{
    // The login dialog view model starts at NotTried, takes the answer of its login function and finishes with Done or
    // Canceled; the dialog manager reads it.

    /// <summary>
    /// How a login attempt of the login dialog ended.
    /// </summary>
    public enum LoginDialogResultValue
    {
        /// <summary>No login was tried yet.</summary>
        NotTried,

        /// <summary>The login succeeded.</summary>
        Done,

        /// <summary>The dialog was closed without a login.</summary>
        Canceled,

        /// <summary>The user name is not known.</summary>
        UserNameUnknown,

        /// <summary>The password does not match the user.</summary>
        WrongPassword
    }
}
