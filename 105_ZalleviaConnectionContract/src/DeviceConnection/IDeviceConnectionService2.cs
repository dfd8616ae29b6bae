using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Provides an interface for handling a new connection.
    /// Implementations of this interface are provided as services with an address
    /// are provided and connections are established on demand.
    /// </summary>
    public interface IDeviceConnectionService2 : IDeviceConnectionService
    {
        /// <summary>
        /// Can execute <see cref="IDeviceConnectionService.ConnectAsync"/> operation.
        /// </summary>
        bool CanExecuteConnect { get; }

        /// <summary>
        /// Empty, if CanExecuteConnect == true
        /// </summary>
        string NotCanExecuteConnectMessage { get; }

        /// <summary>
        /// Can execute <see cref="IDeviceConnectionService.DisconnectAsync"/> operation.
        /// </summary>
        bool CanExecuteDisconnect { get; }

        /// <summary>
        /// Empty, if CanExecuteDisconnect == true
        /// </summary>
        string NotCanExecuteDisconnectMessage { get; }
    }
}
