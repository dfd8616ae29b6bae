using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary> Messenger class for Notification Messages </summary>
    public class NotificationMessageArgs : MessageArgs
    {
        /// <summary> Enumeration for Notification types </summary>
        public enum NotificationTypeDefine
        {
            /// <summary> Error notification </summary>
            Error,

            /// <summary> Warning notification </summary>
            Warning,

            /// <summary> Info notification </summary>
            Info
        }

        #region Public Constructors

        /// <summary> Defalut constructor for notification messenger messages</summary>
        /// <param name="notificationType"> NotificationType </param>
        /// <param name="header"> Header message to be displayed</param>
        /// <param name="content"> Content message to be displayed if no expander content is present</param>
        /// <param name="loggingLevel"> Type of the logging message</param>
        /// <param name="loggingMessage"> Content of the logging message</param>
        public NotificationMessageArgs(NotificationTypeDefine notificationType, string header, string content, LoggingLevel loggingLevel, string loggingMessage)

            : base(loggingLevel, loggingMessage)
        {
            // The header and content arguments are stored as keys, so the receiver looks up the
            // text to display instead of showing the strings as they are.
            NotificationType = notificationType;
            // Kept under the name HeaderKey so that it reads as a lookup key rather than display
            // text.
            HeaderKey = header;
            ContentKey = content;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>Notification type</summary>
        public NotificationTypeDefine NotificationType { get; }

        /// <summary> HeaderMessage to be displayed</summary>
        public string HeaderKey { get; }

        /// <summary> ContentMessage to be displayed</summary>
        public string ContentKey { get; }

        #endregion Public Properties
    }
}
