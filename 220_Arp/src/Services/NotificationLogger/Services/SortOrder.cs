namespace Arp.Services.NotificationLogger.Services
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection queries newest first); the
    /// checkout does not hold it. The number is this build's.
    /// </summary>
    public enum SortOrder
    {
        Descending = 1,
    }
}
