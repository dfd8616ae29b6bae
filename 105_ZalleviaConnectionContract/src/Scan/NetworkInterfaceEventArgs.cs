using System;
using System.ComponentModel;

namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// Event arguments for a changed network interface.
    /// </summary>
    public class NetworkInterfaceEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of <see cref="NetworkInterfaceEventArgs"/>
        /// </summary>
        public NetworkInterfaceEventArgs()
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="NetworkInterfaceEventArgs"/>
        /// </summary>
        /// <param name="networkInterface">Network interface</param>
        /// <param name="action">Action</param>
        public NetworkInterfaceEventArgs(INetworkInterface networkInterface, CollectionChangeAction action)
        {
            // With the parameterless constructor, NetworkInterface is null and Action is the zero
            // value of CollectionChangeAction.
            this.NetworkInterface = networkInterface;
            // Action tells handlers whether the interface was added, removed or the collection
            // refreshed.
            this.Action = action;
        }

        /// <summary>
        /// Gets the network interface.
        /// </summary>
        public virtual INetworkInterface NetworkInterface { get; }

        /// <summary>
        /// Gets the action.
        /// </summary>
        public virtual CollectionChangeAction Action { get; }
    }
}
