namespace Arp.Plc.Gds.Services
{
    /// <summary>
    /// CreateSubscription takes it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum SubscriptionKind
    {
    }
}
