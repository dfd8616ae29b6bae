using System;
using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Provides descriptive data about a device.
    /// </summary>
    public interface ICdsConnector
    {
        /// <summary>
        /// Gets the type of the module.
        /// </summary>
        /// <value>
        /// The type of the module.
        /// </value>
        int ModuleType { get; }

        /// <summary>
        /// Gets the interface.
        /// </summary>
        /// <value>
        /// The interface.
        /// </value>
        string Interface { get; }

        /// <summary>
        /// Gets the name of the visible interface.
        /// </summary>
        /// <value>
        /// The name of the visible interface.
        /// </value>
        string VisibleInterfaceName { get; }

        /// <summary>
        /// Gets the connector identifier.
        /// </summary>
        /// <value>
        /// The connector identifier.
        /// </value>
        int ConnectorId { get; }

        /// <summary>
        /// Gets the host path.
        /// </summary>
        /// <value>
        /// The host path.
        /// </value>
        int HostPath { get; }

        /// <summary>
        /// Gets the connector role.
        /// </summary>
        /// <value>
        /// The connector role.
        /// </value>
        CdsConnectorRole ConnectorRole { get; }

        /// <summary>
        /// Gets the value indicating wether the connector is explicit.
        /// </summary>
        /// <value>
        ///   <c>true</c> if connector is explicit; otherwise, <c>false</c>.
        /// </value>
        bool IsExplicit { get; }

        /// <summary>
        /// Gets all information about the adapters connected to this connector.
        /// </summary>
        /// <value>
        /// The adapters.
        /// </value>
        IEnumerable<ICdsAdapter> Adapters { get; }

        /// <summary>
        /// Gets the host parameter set.
        /// </summary>
        /// <value>
        /// For more details see <see cref="Parameter.ICdsParameterSet"/>.
        /// </value>
        Parameter.ICdsParameterSet HostParameterSet { get; }

        /// <summary>
        /// Gets the custom items.
        /// </summary>
        /// <value>
        /// The custom items.
        /// </value>
        IEnumerable<ICdsCustomItem> CustomItems { get; }

        /// <summary>
        /// Gets or sets a value indicating whether a bus cycle is needed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [needs bus cycle]; otherwise, <c>false</c>.
        /// </value>
        bool NeedsBusCycle { get; set; }

        /// <summary>
        /// Gets or sets the bus cycle task unique identifier.
        /// </summary>
        /// <value>
        /// The bus cycle task unique identifier.
        /// </value>
        Guid BusCycleTaskGuid { get; set; }
    }
}
