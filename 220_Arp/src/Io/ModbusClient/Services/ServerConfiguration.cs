namespace Arp.Io.ModbusClient.Services
{
    /// <summary>
    /// Used by IModbusClientService. Its members are the controller's and nothing here reads them.
    /// </summary>
    public struct ServerConfiguration
    {
    }
}
