namespace Arp.Plc.Gds.Services
{
    /// <summary>
    /// ISubscriptionService2 hands it out. Its members are the controller's and nothing here reads them.
    /// </summary>
    public struct VariableInfo
    {
    }
}
