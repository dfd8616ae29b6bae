namespace Arp.System.Nm.Services.Internal
{
    /// <summary>
    /// Written from its callers (INotificationManagerInfoService); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum NotificationRegistrationStatus
    {
    }
}
