using System;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract.NotificationCenter
{
    /// <summary>
    /// Service that retains and manages all registered notification messages of all
    /// SuiteUI vendor plugins.
    /// </summary>
    [Service("NotificationV1")]
    public interface INotificationService : IDisposable
    {
        /// <summary>
        /// Publishes a notification to the notification center.
        /// </summary>
        /// <param name="notification">Notification data to publish.</param>
        /// <returns>Task to await.</returns>
        Task PublishAsync(Notification notification);
    }
}
