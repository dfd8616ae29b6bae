/*
 * Message arguments for a notification: the header and content strings are stored unchanged as
 * HeaderKey and ContentKey, and logging details go to the base class.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs
{
    public class SuiteNotificationMessageArgs : Zallevia.Commissioning.Common.Interfaces.Messenger.MessageArgs
    {
        /// <summary>
        /// notificationActions defaults to null, so readers of NotificationActions must handle a
        /// missing collection as well as an empty one.
        /// </summary>
        public SuiteNotificationMessageArgs(string header, string content, LoggingLevel loggingLevel, string loggingMessage, IEnumerable<KeyValuePair<Action, string>> notificationActions = null)
            : base(loggingLevel, loggingMessage)
        {
            HeaderKey = header;
            ContentKey = content;
            NotificationActions = notificationActions;
        }

        public string HeaderKey { get; }
        public string ContentKey { get; }
        public IEnumerable<KeyValuePair<Action, string>> NotificationActions { get; }
    }
}
