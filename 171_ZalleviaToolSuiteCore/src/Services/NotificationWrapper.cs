/*
 * Adapts notifications for display. NotificationWrapper and NotificationActionWrapper resolve
 * caption, message and action names from resource keys once, at construction. A key with no
 * matching string is shown as is. Captions and action names use the given IResourceService when
 * there is one and the assembly's own resources otherwise, while messages only use the assembly's
 * resources. SuiteNotification is a plain INotification that holds keys, format parameters and a
 * list of actions that can only grow.
 */
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.SuiteUI.Contract.ResourceCenter;
using System;
using System.Collections.Generic;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// Every value except IsRead is fixed at construction, so later changes to the inner
    /// notification are not reflected.
    /// </summary>
    public class NotificationWrapper
    {
        public NotificationWrapper(INotification notification, IResourceService resourceService = null)
        {
            InnerNotification = notification;
            HashCode = InnerNotification.GetComputedHashCode();

            Date = InnerNotification.Date;

            // Every wrapper starts unread; IsRead is the only property that can be set afterwards.
            IsRead = false;

            // A null CaptionKey leaves Caption null.
            if (notification.CaptionKey != null)
            {
                if (resourceService != null)
                {
                    Caption = resourceService.GetString(notification.CaptionKey);
                    
                    // A missing resource falls back to the raw key, so Caption is non-null
                    // whenever CaptionKey is.
                    if(Caption == null)
                    {
                        Caption = notification.CaptionKey;
                    }
                } 
                else
                {
                    var localizerNotification = Resources.ResourceManager.GetString(notification.CaptionKey);

                    if (localizerNotification == null)
                    {
                        Caption = notification.CaptionKey;
                    }
                    else 
                    {
                        Caption = localizerNotification;
                    }
                }
            }

            // Unlike the caption, the message ignores resourceService and always looks in the
            // assembly's resources.
            if (notification.MessageKey != null)
            {
                var localizerNotification = Resources.ResourceManager.GetString(notification.MessageKey);

                string message;
                if(localizerNotification == null)
                {
                    message = notification.MessageKey;
                } 
                else
                {
                    message = localizerNotification;
                }

                // Parameters fill {0}-style placeholders. Example: message "Saved {0}" with params
                // ["a.txt"] gives "Saved a.txt". A message with more placeholders than parameters
                // makes string.Format throw FormatException.
                Message = notification.MessageParams == null
                    ? message
                    : string.Format(message, notification.MessageParams);
            }

            // Actions must be non-null. Each action gets the same resource service, so its name is
            // localized the same way as the caption.
            foreach (var action in notification.Actions)
            {
                Actions.Add(new NotificationActionWrapper(action, resourceService));
            }
        }

        internal INotification InnerNotification { get; }

        public List<NotificationActionWrapper> Actions { get; } = new List<NotificationActionWrapper>();
        public string Caption { get; }
        public string Message { get; }
        public bool IsRead { get; set; }
        public DateTime Date { get; }

        public string HashCode { get; }
    }

    /// <summary>
    /// Resolves the action's display name the same way as a caption; DoAction just forwards to the
    /// inner action.
    /// </summary>
    public class NotificationActionWrapper
    {
        public NotificationActionWrapper(INotificationAction notificationAction, IResourceService resourceService = null)
        {
            InnerNotificationAction = notificationAction;
            if (notificationAction.Name != null)
            {
                if (resourceService != null)
                {
                    Name = resourceService.GetString(notificationAction.Name);
                    
                    if (Name == null)
                    {
                        Name = notificationAction.Name;
                    }
                } 
                else
                {
                    var localizerActionNotification = Resources.ResourceManager.GetString(notificationAction.Name);

                    if (localizerActionNotification == null)
                    {
                        Name = notificationAction.Name;
                    }
                    else
                    {
                        Name = localizerActionNotification;
                    }
                }
            }
        }

        internal INotificationAction InnerNotificationAction { get; }

        public string Name { get; }

        public void DoAction()
        {
            InnerNotificationAction.DoAction();
        }
    }

    /// <summary>
    /// A notification built from keys and parameters. Actions can be added after construction but
    /// never removed.
    /// </summary>
    public class SuiteNotification : INotification
    {
        private readonly List<INotificationAction> _actions;

        public SuiteNotification(string captionKey, string messageKey, params string[] messageParams)
        {
            // Taken as local time, not UTC.
            Date = DateTime.Now;

            CaptionKey = captionKey;
            MessageKey = messageKey;
            MessageParams = messageParams;
            _actions = new List<INotificationAction>();
        }

        public DateTime Date { get; }

        public string MessageKey { get; }

        public string CaptionKey { get; }

        public string[] MessageParams { get; }

        public IEnumerable<INotificationAction> Actions => _actions;

        public void AddNotificationAction(INotificationAction notificationAction)
        {
            _actions.Add(notificationAction);
        }
    }
}
