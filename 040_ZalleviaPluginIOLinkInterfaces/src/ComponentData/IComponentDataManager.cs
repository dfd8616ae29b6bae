using System;
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.IOLink.Interfaces.ComponentData
{
    /// <summary>
    /// A component data manager, which provides IO-Link specific component data.
    /// </summary>
    public interface IComponentDataManager
    {
        /// <summary>
        /// Occurs when the engineering component was connected to the network.
        /// </summary>
        event EventHandler<ComponentConnectedToNetworkArgs> ComponentConnectedToNetwork;

        /// <summary>
        /// Occurs when the engineering component was disconnected from the network.
        /// </summary>
        event EventHandler<ComponentDisconnectedFromNetworkArgs> ComponentDisconnectedFromNetwork;

        /// <summary>
        /// Gets the engineering component.
        /// </summary>
        IComponent Component { get; }

        /// <summary>
        /// Gets a value indicating whether the connection contains stored data.
        /// </summary>
        bool HasStoredData { get; set; }

        /// <summary>
        /// Gets or sets the main device ident or readback device ident that should be loaded to discovery plugin.
        /// </summary>
        string MainDevIdent { get; set; }

        /// <summary>
        /// Returns the incoming connections for the given connectoref. Can be empty collection in case there is no connection to this connectoref.
        /// </summary>
        IEnumerable<IConnection> GetInConnections(EndpointRef connectorRef);
    }
}
