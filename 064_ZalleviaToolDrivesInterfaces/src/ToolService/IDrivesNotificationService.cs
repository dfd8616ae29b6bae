/*
 * Adds deleting a single notification and disposal to the notification service.
 */
using Zallevia.Notifications.Contract;
using System;

namespace Zallevia.Tool.Drives.Interfaces.ToolService
{
    public interface IDrivesNotificationService : INotificationService, IDisposable
    {
        void DeleteNotification(INotification notification);
    }
}
