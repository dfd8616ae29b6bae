/*
 * Declares message display and console-style output. It also defines enums for button sets, icons
 * and default buttons.
 */
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Interfaces
{
    /// <summary>
    /// Values run from 0 to 5, below the lowest icon value of 0x10.
    /// </summary>
    public enum MsgBoxButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel,
    }

    /// <summary>
    /// Several names share a value, such as Error, Hand and Stop at 0x10, so they are
    /// indistinguishable once stored.
    /// </summary>
    public enum MsgBoxIcon
    {
        None = 0x0,
        Error = 0x0010,
        Hand = 0x0010,
        Stop = 0x0010,
        Question = 0x0020,
        Exclamation = 0x0030,
        Warning = 0x0030,
        Asterisk = 0x0040,
        Information = 0x0040,
    }

    /// <summary>
    /// These values sit above both other groups, so one of each can be OR'd without overlap: YesNo,
    /// Question and Button2 give 0x4 | 0x20 | 0x100 = 0x124.
    /// </summary>
    public enum MsgBoxDefaultButton
    {
        Button1 = 0x000,
        Button2 = 0x100,
        Button3 = 0x200,
    }
    public interface IMessageService
    {
        /// <summary>
        /// This is the fullest overload, and each shorter one drops some of the silent flag,
        /// default button, default result, icon, buttons or caption.
        /// </summary>
        DialogViewResult DisplayMessage(
            bool silent,
            string message,
            string caption,
            MsgBoxButtons buttons,
            MsgBoxIcon icon,
            MsgBoxDefaultButton defaultButton,
            DialogViewResult defaultDialogResult
        );
        DialogViewResult DisplayMessage(
            string message,
            string caption,
            MsgBoxButtons buttons,
            MsgBoxIcon icon,
            MsgBoxDefaultButton defaultButton
        );
        DialogViewResult DisplayMessage(
            bool silent,
            string message,
            string caption,
            MsgBoxButtons buttons,
            MsgBoxIcon icon,
            DialogViewResult defaultDialogResult
        );
        DialogViewResult DisplayMessage(
            string message,
            string caption,
            MsgBoxButtons buttons,
            MsgBoxIcon icon
        );
        DialogViewResult DisplayMessage(
            string message,
            string caption,
            MsgBoxButtons buttons
        );
        DialogViewResult DisplayMessage(
            string message
        );
        DialogViewResult DisplayMessage(
            string message,
            string caption
        );
        /// <summary>
        /// These are text output members that sit beside the dialog overloads.
        /// </summary>
        void WriteLine();
        void WriteLine(string message);
        void Write(string message);

        /// <summary>
        /// The output column is both read and assigned.
        /// </summary>
        int CursorLeft { get; set; }
    }
}
