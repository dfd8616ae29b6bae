namespace Arp.System.Nm.Services
{
    /// <summary>
    /// INotificationDispatcherService.Dispatch takes it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public struct Notification
    {
    }
}
