namespace Arp.Plc.Gds.Services
{
    /// <summary>
    /// ISubscriptionService2.SetProperty/GetProperty take it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum SubscriptionPropertyName
    {
    }
}
