using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Do not use anymore. Use the enhanced interface IProgressDialog2 instead.
    /// Because of the backward compatibility with 2.3.3.0 and IProgressDialog, this interface can not be changed.
    /// </summary>
#warning Do not use anymore. Use the enhanced interface IProgressDialog2 instead.
#pragma warning disable CS1591 // not mark Obsolete attribute because this is a interface that cannot be changed directly
    public interface ICustomDialog : IDisposable
    {
        /// <summary>
        /// These members stay without documentation for backward compatibility; this interface must
        /// not change.
        /// </summary>
        string Caption { get; set; }

        /// <summary>
        /// The host creates the view from this reference through its SourceGuid provider.
        /// </summary>
        ViewReference Content { get; set; }

        /// <summary>
        /// The dialog model calls this to ask the host to close the dialog; it is expected to raise
        /// ClosingRequired.
        /// </summary>
        void FireClosingRequired();

        event EventHandler ClosingRequired;
    }
#pragma warning restore CS1591

    /// <summary>
    /// Interface to describe a custom dialog.
    /// </summary>
    public interface ICustomDialog2 : ICustomDialog
    {
        /// <summary>
        /// Gets the dialog style.
        /// </summary>
        DialogStyle DialogStyle { get; }

        /// <summary>
        /// The dialog icon to use, e.g. DialogIcon.Error for the user password dialog. If set, replaces any icon set in the view (XAML) of the modal dialog. Gets the dialog icon to use.
        /// </summary>
        DialogIcon Icon { get; }
    }

    /// <summary>
    /// Do not use anymore. Use the interface IExtendedPasswordDialog2 instead. 
    /// Because of the backward compatibility with 2.3.3.0 and IPasswordDialog, this interface can not be changed.
    /// </summary>
#warning Do not use anymore. Use the interface IExtendedPasswordDialog2 instead.
#pragma warning disable CS1591 // Do not mark Obsolete attribute because this is not possible
    public interface IExtendedPasswordDialog : IDisposable
    {
        /// <summary>
        /// The values the user enters come back through the tuple of
        /// ShowExtendedPasswordDialogAsync; the dialog does no authentication check.
        /// </summary>
        string Password { get; set; }

        string Username { get; set; }

        /// <summary>
        /// Message and Caption are read-only here, so the implementing type supplies them before
        /// the dialog is shown.
        /// </summary>
        string Message { get; }

        string Caption { get; }

        /// <summary>
        /// Gets the icon of the dialog. If not set (null) the Warning 
        /// icon will be used.
        /// </summary>
        DialogIcon? Icon { get; }

        /// <summary>
        /// Flag that can set the visibility of the Close button on this Password Dialog.
        /// If this button is visible then the end user (having provided a valid User Name but
        /// wrong Password for the requested Authority Level) can close this step, subsequently
        /// leading to a "Field==&lt;null&gt;" error being returned unless further code was used
        /// to overcome this to present the user with a normal choice of OK/Cancel to either retry
        /// or terminate. This can be useful to offer the users the option of re-trying to input a 
        /// valid Password or terminate the calling action cleanly. 
        /// Default is TRUE.
        /// </summary>
        bool IsCloseButtonVisible { get; }
    }
#pragma warning restore CS1591

    /// <summary>
    /// Interface to describe an extended password dialog.
    /// </summary>
    public interface IExtendedPasswordDialog2 : IExtendedPasswordDialog
    {
        /// <summary>
        /// Gets the image data as byte array. If not set (null, age>=2.6.0) the BMP-Image 
        /// with predefined startup image will be used as fallback.
        /// </summary>
        byte[] ImageData { get; }
    }
}
