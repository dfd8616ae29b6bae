using System;
using System.Collections.Generic;

namespace Zallevia.Notifications.Contract
{
    /// <summary>
    /// A notification a plug-in sends to the suite: caption and message are resource keys, the
    /// message parameters fill the message's placeholders.
    /// </summary>
    public interface INotification
    {
        DateTime Date { get; }

        string CaptionKey { get; }

        string MessageKey { get; }

        string[] MessageParams { get; }

        IEnumerable<INotificationAction> Actions { get; }
    }

    /// <summary>
    /// A button shown with a notification; DoAction runs on the side that created it.
    /// </summary>
    public interface INotificationAction
    {
        string Name { get; }

        void DoAction();
    }

    /// <summary>
    /// The suite's notification center as seen by a plug-in. Notifications are deleted by their
    /// hash code; NotificationDeleted reports that hash code.
    /// </summary>
    public interface INotificationService
    {
        void AddNotification(INotification notification);

        void DeleteNotification(string hashCode);

        event EventHandler<string> NotificationDeleted;
    }
}
