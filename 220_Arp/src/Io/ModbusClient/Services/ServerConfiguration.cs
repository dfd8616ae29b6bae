namespace Arp.Io.ModbusClient.Services
{
    /// <summary>
    /// Written from its callers (IModbusClientService); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public struct ServerConfiguration
    {
    }
}
