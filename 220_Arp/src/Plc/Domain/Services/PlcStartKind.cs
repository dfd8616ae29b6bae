namespace Arp.Plc.Domain.Services
{
    /// <summary>
    /// Used by the PLC component, domain proxy and load check services. Its members are the controller's and nothing here reads them.
    /// </summary>
    public enum PlcStartKind
    {
    }
}
