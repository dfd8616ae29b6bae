/*
 * Keeps a lock-protected list of notifications, each wrapped and paired with the notification
 * service that sent it, and raises events when entries are added to or removed from that list.
 * AddNotification accepts notifications only from host or suite notification services. For host
 * senders it also attaches the host tool's resource service when one can be found. The delete
 * methods ask the paired service to delete by hash code, while RemoveNotification only drops the
 * list entry and raises NotificationDeleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Notifications.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.SuiteUI.Contract.ResourceCenter;


namespace Zallevia.ToolSuite.Core.Managers.Notification
{
    internal class NotificationManager : IInternalNotificationManager
    {
        /// <summary>
        /// The sender is kept with each notification so that deletion can be routed back to the
        /// service that sent it.
        /// </summary>
        private readonly List<(NotificationWrapper notification, INotificationService service)> _notificationItems;
        private readonly FastReaderWriterLock _syncRoot = new FastReaderWriterLock();

        private readonly IToolManager _toolManager;

        public NotificationManager(IToolManager toolManager)
        {
            _notificationItems = new List<(NotificationWrapper, INotificationService)>();
            _toolManager = toolManager;
            IsEnabled = true;
        }

        public event EventHandler<NotificationWrapper> NotificationDeleted;

        public event EventHandler<NotificationWrapper> NotificationAdded;

        public bool IsEnabled { get; set; }

        /// <summary>
        /// Returns an array snapshot taken under the read lock, so callers can enumerate it while
        /// the list changes.
        /// </summary>
        public ICollection<NotificationWrapper> Notifications => _syncRoot.DoRead(() => _notificationItems.Select(s => s.notification).ToArray());

        public void AddNotification(INotification notification, INotificationService senderNotificationService)
        {
            // While disabled, incoming notifications are dropped, not queued.
            if(!IsEnabled)
                return;
            NotificationWrapper tmpNotificationWrapper = null;
            if (senderNotificationService is HostNotificationService hostNotificationService)
            {
                // Store additional data
                var resourceService =
                    _toolManager?.GetHostTool(hostNotificationService.Host)?.GetServiceAsync<IResourceService>()
                        .Result;
                if (resourceService is not null)
                {
                    tmpNotificationWrapper = new NotificationWrapper(notification, resourceService);
                }
                else
                {
                    tmpNotificationWrapper = new NotificationWrapper(notification, null);
                }
            }
            else if (senderNotificationService is SuiteNotificationService)
            {
                tmpNotificationWrapper = new NotificationWrapper(notification, null);
            }
            // Notifications from any other kind of service are ignored.
            if(tmpNotificationWrapper is null) return;
            _syncRoot.DoWrite(() => _notificationItems.Add((tmpNotificationWrapper, senderNotificationService)));
            // The event is raised outside the write lock.
            NotificationAdded?.Invoke(this, tmpNotificationWrapper);
        }

        /// <summary>
        /// Does not delete the Notification itself, only deletes it from the notification list.
        /// </summary>
        public void RemoveNotification(string hashCode)
        {
            // The scan runs under an upgradeable read lock and takes the write lock only for the
            // matching entry, so only the first entry with that hash code is removed.
            NotificationWrapper removedItem = _syncRoot.DoUpgradeableRead(() =>
            {
                for (int i = 0; i < _notificationItems.Count; i++)
                {
                    (NotificationWrapper notification, INotificationService _) item = _notificationItems[i];
                    if (item.notification.HashCode.Equals(hashCode))
                    {
                        _syncRoot.DoWrite(() => { _notificationItems.RemoveAt(i); });
                        return item.notification;
                    }
                }

                return null;
            });
            // The event fires only when an entry was actually removed, and it fires outside the
            // lock.
            if (removedItem != null)
                NotificationDeleted?.Invoke(this, removedItem);
        }

        public void DeleteNotification(NotificationWrapper notification)
        {
            // With no matching entry, FirstOrDefault yields a default tuple whose service is null,
            // so the call is skipped.
            _syncRoot.DoRead(() => _notificationItems.FirstOrDefault(i => i.notification.Equals(notification))).service
                    ?.DeleteNotification(notification.HashCode);
        }

        public void DeleteAllNotifications()
        {
            // The service calls run on a copy outside the lock, so the list may change while they
            // run.
            DeleteNotifications(_syncRoot.DoRead(() => _notificationItems.ToList()));
        }

        public void DeleteAllNotificationsFromNotificationService(INotificationService service)
        {
            // Services are matched by reference.
            DeleteNotifications(_syncRoot.DoRead(() => _notificationItems.Where(i => i.service == service).ToList()));
        }

        private void DeleteNotifications(List<(NotificationWrapper notification, INotificationService service)> items)
        {
            foreach (var item in items)
            {
                // The service is never null here, because AddNotification stores only senders that
                // matched a non-null type pattern.
                item.service.DeleteNotification(item.notification.HashCode);
            }
        }
    }
}
