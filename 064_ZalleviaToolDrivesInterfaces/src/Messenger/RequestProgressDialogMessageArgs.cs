using System;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
    /// <summary>
    /// Messageargs to display a progress-dialog with custom header/text until some work completes
    /// </summary>
    public class RequestProgressDialogMessageArgs : RequestMessageArgs<bool>
    {
        /// <summary>
        /// Constructor to create a new message args
        /// </summary>
        /// <param name="headerValueContainer">Container which handles the value to display as or in the header of the dialog</param>
        /// <param name="textValueContainer">Container which handles the value to display in the content of the dialog</param>
        /// <param name="hasCompletedContainer">Container to trigger the completion of the task</param>
        /// <param name="loggingLevel">Describes the level of logging</param>
        /// <param name="loggingMessage">Represents the message to log when this messageargs created</param>
        /// <param name="isCancelPossible">shows if cancel option should be enabled</param>
        /// <param name="cancelCallback">Action which should be performed when the process should be stoped by calling Cancel</param>
        /// <param name="completeBar">Whether the bar shows the whole (unknown) progress; the parameter names are those the
        /// drives logic calls with (header, message, hasCompleted, functionAreaId, cancelAction).</param>
        public RequestProgressDialogMessageArgs(TextValueContainer header,
            TextValueContainer message, HasCompletedContainer hasCompleted,
            LoggingLevel loggingLevel = default,
            string functionAreaId = null, bool isCancelPossible = false, Action cancelAction = null, bool completeBar = false)
            : base(AnswerMethodHandler, loggingLevel, functionAreaId)
        {
            // The containers are kept by reference, so the sender can keep changing header and
            // text after the message is sent, and the dialog sees each change.
            HeaderValueContainer = header;
            TextValueContainer = message;
            HasCompletedContainer = hasCompleted;
            IsCancelPossible = isCancelPossible;
            // CancelCallback may be null even when IsCancelPossible is true, because both are
            // optional and set independently.
            CancelCallback = cancelAction;
            CompleteBar = completeBar;
        }

        /// <summary>Whether the bar shows the whole progress instead of a running one.</summary>
        public bool CompleteBar { get; }

        /// <summary>
        /// Container which handles the value to display as or in the header of the dialog
        /// </summary>
        public TextValueContainer HeaderValueContainer { get; }
        /// <summary>
        /// Container which handles the value to display in the content of the dialog
        /// </summary>
        public TextValueContainer TextValueContainer { get; }
        /// <summary>
        /// Container to trigger the completion of the task
        /// </summary>
        public HasCompletedContainer HasCompletedContainer { get; }
        /// <summary>
        /// is true if the dialog should have the cancel option
        /// </summary>
        public bool IsCancelPossible { get; }
        /// <summary>
        /// Action which should be performed when the process should be stoped by calling Cancel
        /// </summary>
        public Action CancelCallback { get; }

        /// <summary>
        /// The dialog returns no answer to the sender, so the base class gets this handler and it
        /// ignores the value; completion is signalled through HasCompletedContainer instead.
        /// </summary>
        private static void AnswerMethodHandler(bool value)
        {

        }
    }

    /// <summary>
    /// Container handling the string value to display in or as the header or content of a progress-dialog
    /// </summary>
    public class TextValueContainer
    {
        /// <summary>
        /// Backing field for Value; it is only written through the Value setter, so every change
        /// raises ValueChanged.
        /// </summary>
        private string _value;

        /// <summary>
        /// constructor to create a new container
        /// </summary>
        /// <param name="value">the string value to set at creation</param>
        public TextValueContainer(string value)
        {
            // Goes through the setter, but no handler can be attached yet during construction, so
            // the event does not fire here.
            Value = value;
        }

        /// <summary>
        /// Event triggered every time the value changes
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        /// the value of the container
        /// </summary>
        public string Value
        {
            get => _value;
            set
            {
                // No equality check is made: assigning the same string again still raises
                // ValueChanged.
                _value = value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
