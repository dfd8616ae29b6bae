namespace Arp.Plc.Domain.Services
{
    /// <summary>
    /// Written from its callers (the PLC component, domain proxy and load check services); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public enum PlcStartKind
    {
    }
}
