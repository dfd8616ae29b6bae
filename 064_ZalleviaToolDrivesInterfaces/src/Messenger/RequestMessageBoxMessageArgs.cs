using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
    /// <summary>
    /// Message arguments for a message box whose answer is the DialogButton the user pressed,
    /// passed to answerMethod.
    /// </summary>
    public class RequestMessageBoxMessageArgs : RequestMessageArgs<DialogButton>
    {
        public RequestMessageBoxMessageArgs(string header, string text, DialogIcon dialogIcon, DialogButton[] dialogButtons,
            Action<DialogButton> answerMethod,
            LoggingLevel loggingLevel,
            string loggingMessage)
            : base(answerMethod, loggingLevel, loggingMessage)
        {
            Header = header;
            Text = text;
            DialogIcon = dialogIcon;
            // The array is stored as given, not copied, so later changes by the caller are visible
            // to the receiver.
            DialogButtons = dialogButtons;
        }

        /// <summary>The form the drives UI (067) calls with named arguments: the logging text is given as message or as
        /// memberName, at debug level.</summary>
        public RequestMessageBoxMessageArgs(string header, string text, DialogIcon dialogIcon, DialogButton[] buttons,
            Action<DialogButton> action, string message = null, string memberName = null)
            : this(header, text, dialogIcon, buttons, action, LoggingLevel.Debug, message ?? memberName)
        {
        }

        /// <summary>
        /// The header String
        /// </summary>
        public string Header { get; }

        /// <summary>
        /// The shown text of the messageBox
        /// </summary>
        public string Text { get; }
        /// <summary>
        /// The available answer buttons
        /// </summary>
        public DialogButton[] DialogButtons { get; }
        /// <summary>
        /// The displayed dialog Icon
        /// </summary>
        public DialogIcon DialogIcon { get; }
    }
}
