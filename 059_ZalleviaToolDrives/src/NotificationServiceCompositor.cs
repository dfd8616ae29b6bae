/*
 * Passes notification add and delete calls to a host notification service. It also re-raises the
 * host's NotificationDeleted event as its own, with the sender and hash-code string unchanged. The
 * subscription is made in the constructor and removed in Dispose, which then disposes the host
 * only if it implements IDisposable.
 */
using System;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives
{
    public class NotificationServiceCompositor : IDrivesNotificationService
    {
        private INotificationService _hostService;

        public event EventHandler<string> NotificationDeleted;

        public NotificationServiceCompositor(INotificationService hostService)
        {
            _hostService = hostService;

            if (_hostService != null)
            {
                // Without this handler, subscribers to this class would never hear of deletions
                // made on the host; Dispose removes it again.
                _hostService.NotificationDeleted += OnNotificationDeleted;
            }
        }

        private void OnNotificationDeleted(object sender, string e)
        {
            NotificationDeleted?.Invoke(sender, e);
        }

        public void Dispose()
        {
            if (_hostService != null)
            {
                _hostService.NotificationDeleted -= OnNotificationDeleted;
            }

            (_hostService as IDisposable)?.Dispose();
        }

        public IMessenger Messenger { get; set; }
        public IHostServicesProvider HostServicesProvider { get; set; }
        public ITranslationContainer TranslationContainer { get; set; }

        public void Initialise()
        {
        }

        public void AddNotification(INotification notification)
        {
            _hostService?.AddNotification(notification);
        }

        public void DeleteNotification(INotification notification)
        {
            // Deletion is keyed by the computed hash string; a null notification or a null hash
            // skips the host call.
            string notificationHashCode = notification?.GetComputedHashCode();

            if (notificationHashCode != null)
            {
                _hostService?.DeleteNotification(notificationHashCode);
            }
        }

        public void DeleteNotification(string hashCode)
        {
            _hostService?.DeleteNotification(hashCode);
        }
    }
}
