using System;

namespace Arp.Services.NotificationLogger.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection queries with an empty filter and with one that keeps the
    /// notifications after a time stamp. A class so that an empty filter starts at the earliest UTC
    /// time: remote calls refuse a DateTime of unspecified kind.
    /// </summary>
    public class NotificationFilter
    {
        public DateTime TimestampAfter = new DateTime(0, DateTimeKind.Utc);
    }
}
