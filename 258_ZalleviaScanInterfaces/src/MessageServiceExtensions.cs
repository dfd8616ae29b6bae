namespace Zallevia.Scan.Interfaces
{
    /// <summary>
    /// The short call form the scan handlers and firmware handlers use (silent, message, caption, buttons, icon): when silent,
    /// the answer is the affirmative button of the set (OK, Yes, Retry, Abort for AbortRetryIgnore).
    /// </summary>
    public static class MessageServiceExtensions
    {
        public static DialogViewResult DisplayMessage(this IMessageService messageService, bool silent, string message, string caption,
            MsgBoxButtons buttons, MsgBoxIcon icon)
        {
            return messageService.DisplayMessage(silent, message, caption, buttons, icon, DefaultResult(buttons));
        }

        public static DialogViewResult DefaultResult(MsgBoxButtons buttons)
        {
            switch (buttons)
            {
                case MsgBoxButtons.YesNo:
                case MsgBoxButtons.YesNoCancel:
                    return DialogViewResult.Yes;
                case MsgBoxButtons.RetryCancel:
                    return DialogViewResult.Retry;
                case MsgBoxButtons.AbortRetryIgnore:
                    return DialogViewResult.Abort;
                default:
                    return DialogViewResult.OK;
            }
        }
    }
}
