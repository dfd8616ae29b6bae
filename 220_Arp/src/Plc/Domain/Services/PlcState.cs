namespace Arp.Plc.Domain.Services
{
    /// <summary>
    /// Written from its callers (IPlcDomainProxyComponentService.OnPlcStateChanged); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum PlcState
    {
    }
}
