namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// DHCP service.
    /// </summary>
    public interface IDhcpService
    {
        /// <summary>
        /// Gets the device data listener.
        /// </summary>
        IDeviceDataListener Listener { get; }
    }
}
