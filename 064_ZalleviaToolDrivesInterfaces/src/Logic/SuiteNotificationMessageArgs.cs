using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Used to display a suite notification in the top header bar
    /// </summary>
    public class SuiteNotificationMessageArgs : MessageArgs
    {
        /// <summary>
        /// <inheritdoc cref="MessageArgs(LoggingLevel, string)"/>
        /// </summary>
        /// <param name="header">The header to fill in the suite notification</param>
        /// <param name="content">The content-text to fill in the suite-notification</param>
        /// <param name="loggingLevel">Describes the level of logging</param>
        /// <param name="loggingMessage">Represents the message to log when this messageargs created</param>
        /// <param name="notificationActions">All further actions which should appeare in the notification dialog</param>
        public SuiteNotificationMessageArgs(string header, string content, LoggingLevel loggingLevel, string loggingMessage, IEnumerable<KeyValuePair<Action, string>> notificationActions = null) : base(loggingLevel, loggingMessage)
        {
            // The values are stored as keys, as the property names show; null actions mean none
            // were given.
            HeaderKey = header;
            ContentKey = content;
            // Each pair maps the action to run to the text shown for it. Pairs are stored in the
            // given order and not copied.
            NotificationActions = notificationActions;
        }

        /// <summary>
        /// The header of the notification
        /// </summary>
        public string HeaderKey { get; }

        /// <summary>
        /// The content of the notification
        /// </summary>
        public string ContentKey { get; }

        /// <summary>
        /// All further actions which should be displayed in the notifiction
        /// </summary>
        public IEnumerable<KeyValuePair<Action, string>> NotificationActions { get; }
    }
}
