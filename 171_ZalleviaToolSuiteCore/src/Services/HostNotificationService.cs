using System;
using Zallevia.Notifications.Contract;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// The notification service of one plug-in host (087's bootstrapper hands one to each plug-in host; the notification
    /// manager stores the host tool's resource service beside what it sends). Its notifications go to the suite's notification manager with this service as their sender, so disposing it
    /// removes them all.
    /// </summary>
    public class HostNotificationService : INotificationService, IDisposable
    {
        private readonly SystemInstancesBase _systemInstances;

        public HostNotificationService(SystemInstancesBase systemInstances, Host host)
        {
            _systemInstances = systemInstances;
            Host = host;
        }

        public Host Host { get; }

        public event EventHandler<string> NotificationDeleted;

        public void AddNotification(INotification notification)
        {
            _systemInstances.NotificationManagerInternal.AddNotification(notification, this);
        }

        public void DeleteNotification(string hashCode)
        {
            _systemInstances.NotificationManagerInternal.RemoveNotification(hashCode);
            NotificationDeleted?.Invoke(this, hashCode);
        }

        public void Dispose()
        {
            _systemInstances.NotificationManagerInternal.DeleteAllNotificationsFromNotificationService(this);
        }
    }
}
