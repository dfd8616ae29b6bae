namespace Arp.Plc.Domain.Services
{
    /// <summary>
    /// Used by IPlcDomainProxyComponentService.OnPlcStateChanged. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum PlcState
    {
    }
}
