using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Enumeration that describes the result of a message box.
    /// </summary>
    public enum DialogResult
    {
        /// <summary>
        /// Nothing is returned from the dialog box. 
        /// This means that the modal dialog continues running.
        /// </summary>
        None,

        /// <summary>
        /// The dialog box return value is Cancel (usually sent from a button labeled Cancel). 
        /// </summary>
        Cancel,

        /// <summary>
        /// The dialog box return value is No (usually sent from a button labeled No).
        /// </summary>
        No,

        /// <summary>
        /// The dialog box return value is OK (usually sent from a button labeled OK). 
        /// </summary>
        Ok,

        /// <summary>
        /// The dialog box return value is Yes (usually sent from a button labeled Yes).
        /// </summary>
        Yes,

        /// <summary>
        /// The dialog box return value is Login.
        /// </summary>
        Login,

        // The name the plug-ins compare against for Ok.
        OK = Ok,
        // A button that asks to try again (the drives UI 067 uses its id for the first setup button)
        Retry = 6,
    }

    /// <summary>
    /// Enumeration that describes the type of dialog.
    /// </summary>
    public enum DialogStyle
    {
        /// <summary>
        /// Default style of dialogs.
        /// </summary>
        Default,

        /// <summary>
        /// Style for bigger dialogs that exceed the size of the browser window.
        /// </summary>
        NotSizeRestricted,

        /// <summary>
        /// Style of a dialog that shows a message (the IO-Link device mismatch dialog, 044); the host lays it out as the
        /// default style.
        /// </summary>
        Message
    }
}
