/*
 * Wraps a device connection service for one component and must be disposed. It exposes the
 * connection string, state, quality, connection types and notifications, and raises
 * PropertyChanged for change notification. Connecting, disconnecting and acknowledging errors run
 * asynchronously, each behind a CanExecute flag.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using System.ComponentModel;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.Core.Managers.Connection
{
    public interface IConnectionServiceAdapter : IDisposable
    {
        event PropertyChangedEventHandler PropertyChanged;

        Type ContractType { get; }

        ConnectionString ConnectionString { get; set; }

        ConnectionState2 State2 { get; }

        ConnectionQuality ConnectionQuality { get; }
        
        string[] ConnectionTypes { get; }

        DeviceNotification[] GroupNotifications { get; }

        DeviceNotification[] ActiveNotifications { get; }

        bool CanExecuteAcknowledgeErrors { get; }

        /// <summary>
        /// The connect and disconnect flags each have a matching message property next to them,
        /// while the acknowledge flag has none.
        /// </summary>
        bool CanExecuteConnect { get; }
        string NotCanExecuteConnectMessage { get; }

        bool CanExecuteDisconnect { get; }
        string NotCanExecuteDisconnectMessage { get; }

        Task AcknowledgeErrorsAsync();

        /// <summary>
        /// Both ConnectAsync overloads take a conflict resolution and a cancellation source and
        /// resolve to the connected device. The second overload adds a user name and password, and
        /// both default the timeout to 0 seconds.
        /// </summary>
        Task<Zallevia.Connection.Contract.Device.IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource, int connectionTimeoutInSeconds = 0);

        Task<Zallevia.Connection.Contract.Device.IDevice> ConnectAsync(string username, string password, ConflictResolution conflictResolution,
            CancellationTokenSource cancellationTokenSource, int connectionTimeoutInSeconds = 0);

        Task DisconnectAsync();

        /// <summary>
        /// Group notifications are added as whole objects but removed by their identifier string.
        /// </summary>
        void AddGroupNotification(DeviceNotification groupNotification);

        void RemoveGroupNotification(string notificationIdentifier);

        string GetComponentName();
    }
}
