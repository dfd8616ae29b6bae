namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Provides an interface for handling a new connection.
    /// Implementations of this interface are provided as services with an address
    /// are provided and connections are established on demand.
    /// </summary>
    public interface IDeviceConnectionService3 : IDeviceConnectionService2
    {
        /// <summary>
        /// Gets the current <see cref="ConnectionState2"/> of the connection.
        /// </summary>
        ConnectionState2 State2 { get; }

        /// <summary>
        /// Gets the current <see cref="ConnectionQuality"/> of the connection.
        /// </summary>
        ConnectionQuality ConnectionQuality { get; }
    }
}
