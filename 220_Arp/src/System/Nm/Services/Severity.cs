namespace Arp.System.Nm.Services
{
    /// <summary>
    /// Written from its callers (INotificationSendingService and CommonEventConfigParam); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum Severity
    {
    }
}
