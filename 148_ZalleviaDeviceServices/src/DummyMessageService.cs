/*
 * Implements IMessageService without any user interaction or console output: every DisplayMessage
 * overload returns at once, and the Write and WriteLine calls do nothing. Overloads that take a
 * default dialog result hand that value back; the others return a fixed Yes or OK.
 */
namespace Zallevia.DeviceServices
{
    using Zallevia.Scan.Interfaces;

    /// <summary>
    /// No console I/O in case of differential application
    /// </summary>
    public class DummyMessageService : IMessageService
    {
        public DialogViewResult DisplayMessage(bool silent, string message, string caption,
            MsgBoxButtons buttons, MsgBoxIcon icon, MsgBoxDefaultButton defaultButton, DialogViewResult defaultDialogResult)
        {
            // The silent flag, text, buttons and icon are ignored; the caller's own fallback
            // result is returned as is, so a caller passing Cancel gets Cancel.
            return defaultDialogResult;
        }

        public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, MsgBoxDefaultButton defaultButton)
        {
            // With no default result to return, overloads that take buttons answer Yes, as if the
            // user had agreed.
            return DialogViewResult.Yes;
        }

        public DialogViewResult DisplayMessage(bool silent, string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon, DialogViewResult defaultDialogResult)
        {
            return defaultDialogResult;
        }

        public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons, MsgBoxIcon icon)
        {
            return DialogViewResult.Yes;
        }

        public DialogViewResult DisplayMessage(string message, string caption, MsgBoxButtons buttons)
        {
            return DialogViewResult.Yes;
        }

        public DialogViewResult DisplayMessage(string message)
        {
            // Overloads without a buttons argument answer OK instead of Yes.
            return DialogViewResult.OK;
        }

        public DialogViewResult DisplayMessage(string message, string caption)
        {
            return DialogViewResult.OK;
        }

        public void WriteLine()
        {
        }

        public void WriteLine(string message)
        {
        }

        public void Write(string message)
        {
        }

        /// <summary>
        /// Only stores the assigned value; no output position is tracked.
        /// </summary>
        public int CursorLeft { get; set; }
    }
}
