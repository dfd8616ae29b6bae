using Zallevia.Notifications.Contract;
using System;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// A notification service for sending notifications.
    /// </summary>
    public interface INeedNotificationService
    {
        /// <summary>
        /// Gets or sets a function which returns the notification service from a dependency injection container.
        /// </summary>
        Func<INotificationService> NotificationService { get; set; }
    }
}
