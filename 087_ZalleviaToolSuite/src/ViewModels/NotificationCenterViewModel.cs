using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.ViewModels
{
    /// <summary>
    /// The main window's notification popup: the notifications the notification manager holds, kept in step with it on
    /// the UI thread, with their unread count, marking all read and dismissing one or all.
    /// </summary>
    public class NotificationCenterViewModel : BindableBase, IDisposable
    {
        private readonly SystemInstances _systemInstances;
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private bool _isPopUpOpen;
        private bool _wasIntentionallyOpened;

        public NotificationCenterViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            Notifications = new ObservableCollection<NotificationWrapper>(_systemInstances.NotificationManager.Notifications.OrderByDescending(n => n.Date));
            _systemInstances.NotificationManager.NotificationAdded += NotificationManagerOnNotificationAdded;
            _systemInstances.NotificationManager.NotificationDeleted += NotificationManagerOnNotificationDeleted;
            MarkAllReadCommand = new RelayCommand(_ => MarkAllRead(), _ => Notifications.Any(n => !n.IsRead));
            DismissAllCommand = new RelayCommand(_ => _systemInstances.NotificationManager.DeleteAllNotifications(), _ => Notifications.Any());
            DismissCommand = new RelayCommand(o => _systemInstances.NotificationManager.DeleteNotification((NotificationWrapper)o), o => o is NotificationWrapper);
        }

        public ObservableCollection<NotificationWrapper> Notifications { get; }

        public int UnreadCount => Notifications.Count(n => !n.IsRead);

        public ICommand MarkAllReadCommand { get; }

        public ICommand DismissAllCommand { get; }

        public ICommand DismissCommand { get; }

        public bool IsPopUpOpen
        {
            get => _isPopUpOpen;
            set => SetProperty(ref _isPopUpOpen, value);
        }

        /// <summary>
        /// Whether the user opened the popup (rather than a notification showing it).
        /// </summary>
        public bool WasIntentionallyOpened
        {
            get => _wasIntentionallyOpened;
            set => SetProperty(ref _wasIntentionallyOpened, value);
        }

        public void Dispose()
        {
            _systemInstances.NotificationManager.NotificationAdded -= NotificationManagerOnNotificationAdded;
            _systemInstances.NotificationManager.NotificationDeleted -= NotificationManagerOnNotificationDeleted;
        }

        private void MarkAllRead()
        {
            foreach (var notification in Notifications)
            {
                notification.IsRead = true;
            }

            OnPropertyChanged(nameof(UnreadCount));
        }

        private void NotificationManagerOnNotificationAdded(object sender, NotificationWrapper notification)
        {
            _uiContext.Dispatcher.InvokeAsync(() =>
            {
                Notifications.Insert(0, notification);
                OnPropertyChanged(nameof(UnreadCount));
            });
        }

        private void NotificationManagerOnNotificationDeleted(object sender, NotificationWrapper notification)
        {
            _uiContext.Dispatcher.InvokeAsync(() =>
            {
                Notifications.Remove(notification);
                OnPropertyChanged(nameof(UnreadCount));
            });
        }
    }
}
