namespace Arp.Plc.Gds.Services
{
    /// <summary>
    /// Written from its callers (ISubscriptionService2.SetProperty/GetProperty take it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum SubscriptionPropertyName
    {
    }
}
