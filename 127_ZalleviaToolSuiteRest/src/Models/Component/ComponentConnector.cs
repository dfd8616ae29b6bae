using System;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.ToolSuite.Rest.Models.Component
{
    /// <summary>
    /// Class to serialize connector
    /// </summary>
    public class ComponentConnector
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentConnector"/> class.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="role"></param>
        /// <param name="connectorId"></param>
        public ComponentConnector(string name, string role, Guid connectorId)
        {
            // The values are fixed at construction because the setters are private.
            Name = name;
            Role = role;
            ConnectorId = connectorId;
        }

        /// <summary>
        /// Name of the connector
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Role of connector
        /// </summary>
        public string Role { get; private set; }

        /// <summary>
        /// Id of the connector
        /// </summary>
        public Guid ConnectorId { get; private set; }
    }
}
