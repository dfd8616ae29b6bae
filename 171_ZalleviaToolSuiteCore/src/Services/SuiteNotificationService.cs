/*
 * Routes notifications to the notification manager held by the shared system instances, passing
 * this service as the owner of each one. DeleteNotification removes a notification by hash code
 * and then raises NotificationDeleted. Dispose removes every notification this service added and
 * ignores any exception that removal throws.
 */
using System;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.ToolSuite.Core.Remoting;

namespace Zallevia.ToolSuite.Core.Services
{
    public class SuiteNotificationService : ISuiteNotificationService
    {
        private readonly SystemInstancesBase _systemInstances;

        public event EventHandler<string> NotificationDeleted;

        public SuiteNotificationService(SystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;
        }

        public void AddSuiteNotification(string captionKey, string messageKey, params INotificationAction[] actions)
        {
            var notification = new SimpleNotification(captionKey, messageKey, actions);
            _systemInstances.NotificationManagerInternal.AddNotification(notification, this);
        }

        public void AddNotification(INotification notification)
        {
            _systemInstances.NotificationManagerInternal.AddNotification(notification, this);
        }

        public void DeleteNotification(string hashCode)
        {
            _systemInstances.NotificationManagerInternal.RemoveNotification(hashCode);
            // Raised only after the removal call returns, with the same hash code.
            NotificationDeleted?.Invoke(this, hashCode);
        }

        private void DeleteAllNotifications()
        {
            _systemInstances.NotificationManagerInternal.DeleteAllNotificationsFromNotificationService(this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The cleanup runs whether disposing is true or false, and any exception it throws is
        /// swallowed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                DeleteAllNotifications();
            }
            catch (Exception)
            {
            }
        }
    }
}
