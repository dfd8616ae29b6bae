using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary> Messenger class for Notification Messages </summary>
    public class NotificationWithExpanderMessageArgs : NotificationMessageArgs
    {
        #region Public Constructors

        /// <summary> Default constructor for notifications with expander </summary>
        /// <param name="notificationType"> Notification type </param>
        /// <param name="header"> Header message </param>
        /// <param name="content"> Content of the message </param>
        /// <param name="expanderContent"> Content message to be dislayed if expander is not empty</param>
        /// <param name="loggingLevel"> Logginglevel </param>
        /// <param name="loggingMessage"> Content of the logging message </param>
        public NotificationWithExpanderMessageArgs(NotificationTypeDefine notificationType, string header, string content, string expanderContent, LoggingLevel loggingLevel, string loggingMessage)

            : base(notificationType, header, content, loggingLevel, loggingMessage)
        {
            // Stored in addition to the base header and content; per the parameter docs, the base
            // content is meant for the case where no expander content is present.
            ExpanderContent = expanderContent;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary> Content message to be displayed if expander is not empty</summary>
        public string ExpanderContent { get; }

        #endregion Public Properties
    }
}
