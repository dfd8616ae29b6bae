namespace Arp.System.Nm.Services
{
    /// <summary>
    /// Used by INotificationSendingService and CommonEventConfigParam. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum Severity
    {
    }
}
