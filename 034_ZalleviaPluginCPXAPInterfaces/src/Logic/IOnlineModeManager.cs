using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Common.Contract;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Workflows.AP.Topology;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    /// <summary>Manages all the online states and state change tasks of an instance view.</summary>
    public interface IOnlineModeManager : IManager, INeedMessenger, IDisposable
    {
        /// <summary>
        /// Disconnects from online mode.
        /// </summary>
        /// <param name="wasConnectedSuccessfully">if set to <c>true</c> [was connected successfully].</param>
        /// <returns>Result of the online disconnection.</returns>
        IResult GoOffline(bool wasConnectedSuccessfully);

        /// <summary>
        /// Prepares the go online asynchronously.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>Task with the result of the preparation process.</returns>
        Task<IResult> PrepareToGoOnlineAsync(IProgress<IProgressData> progress, CancellationToken ct);

        /// <summary>
        /// Goes the online asynchronously.
        /// </summary>
        /// <param name="isSubsequentConnect">Indicates if this is the first connect or not. Used for a possible conflict resolution.</param>
        /// <param name="conflictResolution">Conflict resolution to be used when one occurs.</param>
        /// <param name="progress">The progress.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>
        /// Task, passing the result of the online process.
        /// </returns>
        Task<IResult> GoOnlineAsync(bool isSubsequentConnect, ConflictResolution conflictResolution, IProgress<IProgressData> progress, CancellationToken ct);

        /// <summary>
        /// Disconnects all known devices with a progress.
        /// </summary>
        /// <param name="apNetworkComponents">All AP network components containing all the device components to disconnect</param>
        /// <param name="disconnectSlaveDevicesProgress">The device disconnect progress.</param>
        /// <returns>Returns a collection of results of all device disconnect operations.</returns>
        Task<IReadOnlyList<IResult<IComponent>>> DisconnectSlaveDevicesAsync(IReadOnlyList<IComponent> apNetworkComponents, IProgress<IProgressData> disconnectSlaveDevicesProgress);

        /// <summary>
        /// Gets the topology of the current device as a topology.
        /// </summary>
        /// <returns>The topology of the current device as a topology else null.</returns>
        ApTopology GetTopology();

        /// <summary>
        /// Gets the topology of the current device as a bytes.
        /// </summary>
        /// <returns>The topology of the current device as a byte array else null.</returns>
        byte[] GetTopologyBytes();
    }
}
