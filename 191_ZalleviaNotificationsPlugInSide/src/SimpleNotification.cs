/*
 * Holds a notification with a caption key, a message key, a timestamp and optional string
 * parameters, all set at construction, plus a list of actions that can still grow afterwards.
 * Every constructor overload ends up chaining to the three-argument one, which sets the keys and
 * the date. Overloads without a date use DateTime.Now at the moment of construction. MessageParams
 * is set only by overloads that take parameters, so otherwise it stays null.
 */
using System;
using System.Collections.Generic;
using Zallevia.Notifications.Contract;

namespace Zallevia.Notifications.PlugInSide
{
    public class SimpleNotification : INotification
    {
        public SimpleNotification(string captionKey, string messageKey,
            DateTime date)
        {
            CaptionKey = captionKey;
            MessageKey = messageKey;
            Date = date;
        }

        public SimpleNotification(string captionKey, string messageKey)
            : this(captionKey, messageKey, DateTime.Now)
        {
        }

        public SimpleNotification(string captionKey, string messageKey, DateTime date,
            params string[] messageParams)
            : this(captionKey, messageKey, date)
        {
            MessageParams = messageParams;
        }

        public SimpleNotification(string captionKey, string messageKey,
            params string[] messageParams)
            : this(captionKey, messageKey, DateTime.Now, messageParams)
        {
        }

        public SimpleNotification(string captionKey, string messageKey, DateTime date,
            params INotificationAction[] notificationActions)
            : this(captionKey, messageKey, date)
        {
            AddNotificationActions(notificationActions);
        }

        public SimpleNotification(string captionKey, string messageKey,
            params INotificationAction[] notificationActions)
            : this(captionKey, messageKey, DateTime.Now, notificationActions)
        {
        }

        /// <summary>
        /// Taking exactly one action ahead of the string params lets a single call supply both an
        /// action and message parameters.
        /// </summary>
        public SimpleNotification(string captionKey, string messageKey, DateTime date,
            INotificationAction notificationAction, params string[] messageParams)
            : this(captionKey, messageKey, date)
        {
            MessageParams = messageParams;
            AddNotificationActions(notificationAction);
        }

        public SimpleNotification(string captionKey, string messageKey,
            INotificationAction notificationAction, params string[] messageParams)
            : this(captionKey, messageKey, DateTime.Now, notificationAction, messageParams)
        {
        }

        public DateTime Date { get; }

        public string CaptionKey { get; }

        public string MessageKey { get; }

        public string[] MessageParams { get; }

        public IEnumerable<INotificationAction> Actions
        {
            get { return _actions; }
        }

        public void AddNotificationActions(params INotificationAction[] notificationActions)
        {
            // A null array, such as an explicit null argument, makes the foreach throw, while null
            // elements inside the array are stored as they are.
            foreach (var notificationAction in notificationActions)
            {
                _actions.Add(notificationAction);
            }
        }

        /// <summary>
        /// The initializer runs before any constructor body, so the list already exists when the
        /// action-taking constructors call AddNotificationActions.
        /// </summary>
        private readonly List<INotificationAction> _actions = new List<INotificationAction>();
    }
}
