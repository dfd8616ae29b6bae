/*
 * Holds the notifications as wrappers and has events for each one added or deleted. The manager
 * can be enabled or disabled, and deletes a single notification or all of them.
 */
using Zallevia.ToolSuite.Core.Services;
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Notification
{
    public interface INotificationManager
    {
        event EventHandler<NotificationWrapper> NotificationDeleted;

        event EventHandler<NotificationWrapper> NotificationAdded;

        bool IsEnabled { get; set; }

        ICollection<NotificationWrapper> Notifications { get; }

        void DeleteNotification(NotificationWrapper notification);

        void DeleteAllNotifications();
    }
}
