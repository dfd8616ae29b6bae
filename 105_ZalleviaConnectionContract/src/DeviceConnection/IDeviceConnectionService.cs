using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Provides an interface for handling a new connection.
    /// Implementations of this interface are provided as services with an address
    /// are provided and connections are established on demand.
    /// </summary>
    [Service("DeviceConnectionV1")]
    public interface IDeviceConnectionService : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Gets the current <see cref="ConnectionState"/> of the connection.
        /// </summary>
        [Obsolete("Please use State2 and ConnectionQuality.")]
        ConnectionState State { get; }

        /// <summary>
        /// Gets or sets the <seealso cref="ConnectionString"/> which is used to connect with a device.
        /// </summary>
        ConnectionString ConnectionString { get; set; }

        /// <summary>
        /// All available protocol types.
        /// </summary>
        string[] ConnectionTypes { get; }

        /// <summary>
        /// All notifications at the current time.
        /// </summary>
        DeviceNotification[] ActiveNotifications { get; }

        /// <summary>
        /// Indicates whether AcknowledgeErrors can be executed.
        /// </summary>
        bool CanExecuteAcknowledgeErrors { get; }

        /// <summary>
        /// If the current connection has an error stack, it must be
        /// teared down by this method.
        /// </summary>
        /// <returns>Task</returns>
        Task AcknowledgeErrorsAsync();

        /// <summary>
        /// Tries to connect to the device asynchronously or returns an already established connection.
        /// </summary>
        /// <param name="conflictResolution">Conflict resolution</param>
        /// <param name="cancellationTokenSource">Optional cancellation token source</param>
        /// <returns><see cref="Task{IDevice}"/> returning a connected <see cref="IDevice"/></returns>
        Task<IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource);

        /// <summary>
        /// Tries to disconnect from existing connection.
        /// </summary>
        /// <returns></returns>
        Task DisconnectAsync();
    }
}
