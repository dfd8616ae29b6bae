using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Provides an interface for handling a new connection.
    /// Implementations of this interface are provided as services with an address
    /// are provided and connections are established on demand.
    /// </summary>
    public interface IDeviceConnectionService4 : IDeviceConnectionService3
    {
        /// <summary>
        /// Tries to connect to the device asynchronously or returns an already established connection.
        /// </summary>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        /// <param name="conflictResolution">Conflict resolution</param>
        /// <param name="cancellationTokenSource">Optional cancellation token source</param>
        /// <returns><see cref="Task{IDevice}"/> returning a connected <see cref="IDevice"/></returns>
        Task<IDevice> ConnectAsync(string username, string password, ConflictResolution conflictResolution,
            CancellationTokenSource cancellationTokenSource);
    }
}
