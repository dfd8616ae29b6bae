namespace Arp.Services.NotificationLogger.Services
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection queries newest first. The number is chosen because no file
    /// names it.
    /// </summary>
    public enum SortOrder
    {
        Descending = 1,
    }
}
