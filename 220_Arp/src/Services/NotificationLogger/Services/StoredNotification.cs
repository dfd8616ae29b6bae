using System;

namespace Arp.Services.NotificationLogger.Services
{
    /// <summary>
    /// One notification as the controller's logger stored it; Zallevia.PLCnext.Rsc.Connection reads
    /// the name and time stamp.
    /// </summary>
    public struct StoredNotification
    {
        public string NotificationName;
        public DateTime TimeStamp;
    }
}
