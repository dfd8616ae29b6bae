/*
 * Extends the notification manager inside this assembly with calls to add a notification for its
 * sending service, remove one by hash code, and delete all notifications from one service.
 */
using Zallevia.Notifications.Contract;

namespace Zallevia.ToolSuite.Core.Managers.Notification
{
    internal interface IInternalNotificationManager : INotificationManager
    {
        void AddNotification(INotification notification, INotificationService senderNotificationService);

        void RemoveNotification(string hashCode);

        void DeleteAllNotificationsFromNotificationService(INotificationService service);
    }
}
