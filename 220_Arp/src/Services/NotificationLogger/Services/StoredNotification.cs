using System;

namespace Arp.Services.NotificationLogger.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection reads the name and time stamp); the
    /// checkout does not hold it. One notification as the controller's logger stored it.
    /// </summary>
    public struct StoredNotification
    {
        public string NotificationName;
        public DateTime TimeStamp;
    }
}
