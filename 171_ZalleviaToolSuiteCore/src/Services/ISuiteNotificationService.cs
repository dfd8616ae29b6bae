using System;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.ToolSuite.Core.Remoting;

namespace Zallevia.ToolSuite.Core.Services
{
    public interface ISuiteNotificationService : INotificationService
    {
        event EventHandler<string> NotificationDeleted;
        void AddSuiteNotification(string captionKey, string messageKey, params INotificationAction[] actions);
        void AddNotification(INotification notification);
        void DeleteNotification(string hashCode);
        void Dispose();
    }
}
