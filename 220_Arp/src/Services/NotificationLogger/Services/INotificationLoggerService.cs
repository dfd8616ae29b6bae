using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.NotificationLogger.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection follows a firmware update through the controller's
    /// "security" notifications. Returns at most maxCount stored notifications of the named
    /// archives that pass the filter, in the given order of their time stamps; language names the
    /// language of the texts.
    /// </summary>
    [RscService("Arp")]
    public interface INotificationLoggerService
    {
        [RscMethod(1)]
        StoredNotification[] QueryStoredNotifications(string[] archives, NotificationFilter filter, uint maxCount, SortOrder sortOrder, string language);
    }
}
