namespace Arp.System.Nm.Services
{
    /// <summary>
    /// Written from its callers (INotificationDispatcherService.Dispatch takes it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public struct Notification
    {
    }
}
