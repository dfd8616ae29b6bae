using System;

namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// Provides the available network interfaces.
    /// </summary>
    public interface INetworkInterfaceService : IDisposable
    {
        /// <summary>
        /// Gets all network interfaces.
        /// </summary>
        INetworkInterface[] NetworkInterfaces { get; }

        /// <summary>
        /// Occurs when the network interfaces changed.
        /// </summary>
        event EventHandler<NetworkInterfaceEventArgs> NetworkInterfacesChanged;
    }
}
