namespace Arp.System.Nm.Services.Internal
{
    /// <summary>
    /// Used by INotificationManagerInfoService. Its members are the controller's and nothing here reads them.
    /// </summary>
    public struct NotificationRegistrationInfo
    {
    }
}
