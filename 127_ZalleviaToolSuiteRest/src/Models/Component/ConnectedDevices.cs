using System;
using System.Collections.Generic;
using Zallevia.Connection.Contract.DeviceConnection;

namespace Zallevia.ToolSuite.Rest.Models.Component
{
    /// <summary>
    /// Class represents connected devices information
    /// </summary>
    public class ConnectedDevices
    {
        /// <summary>
        /// Universal unique identifier of device object.
        /// </summary>
        /// <value>
        /// The device identifier.
        /// </value>
        public Guid DeviceId
        {
            // DeviceId identifies the device. Its connectors are listed in componentConnectors.
            get; set;
        }
        /// <summary>
        /// Name of the device.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the component connectors.
        /// </summary>
        /// <value>
        /// The component connectors.
        /// </value>
        public IEnumerable<ComponentConnector> componentConnectors { get; set;}

    }
}
