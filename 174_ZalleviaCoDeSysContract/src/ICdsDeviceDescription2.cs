using System.Collections.Generic;
using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Provides descriptive data about a device.
    /// </summary>
    public interface ICdsDeviceDescription2 : ICdsDeviceDescription
    {
        /// <summary>
        /// Gets the device parameter set.
        /// </summary>
        ICdsParameterSet DeviceParameterSet { get; }

        /// <summary>
        /// Gets the connectors.
        /// </summary>
        IEnumerable<ICdsConnector> Connectors { get; }

        /// <summary>
        /// Gets the custom items.
        /// </summary>
        /// <value>
        /// The custom items.
        /// </value>
        IEnumerable<ICdsCustomItem> CustomItems { get; }

        /// <summary>
        /// Gets a value indicating whether to hide the device in the catalogue
        /// </summary>
        /// <value>
        /// 	<c>true</c> if hidden; otherwise, <c>false</c>.
        /// </value>
        bool HideInCatalogue { get; }

        /// <summary>
        /// Gets a list of connectors matching the optional filters
        /// </summary>
        /// <param name="interfaceRegex">The interface filter regex expression.</param>
        /// <param name="role">The connector role filter.</param>
        /// <param name="moduleType">The connector device filter.</param>
        /// <returns>the list of matching connectors</returns>
        IEnumerable<ICdsConnector> GetConnectors(
            string interfaceRegex = null,
            CdsConnectorRole? role = null,
            int? moduleType = null);

        /// <summary>
        /// is true if a connector exists to the given parameters
        /// </summary>
        /// <param name="interfaceRegex">The interface filter regex expression.</param>
        /// <param name="role">The connector role filter.</param>
        /// <param name="moduleType">The connector device filter.</param>
        /// <returns>true if found</returns>
        bool HasConnector(
            string interfaceRegex = null,
            CdsConnectorRole? role = null,
            int? moduleType = null);
    }
}
