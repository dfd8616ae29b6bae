using System;

namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    /// <summary>
    /// Identifies a connection by components, with optional connectors.
    /// </summary>
    public class ConnectionRequest
    {
        /// <summary>
        /// The Guid of the source component to connect. 
        /// </summary>
        public Guid SourceComponentId { get; set; }

        /// <summary>
        /// The Guid of the source connector to connect. If null any connector can be chosen.
        /// </summary>
        public Guid? SourceConnectorId { get; set; }

        /// <summary>
        /// The Guid of the destination component to connect to. 
        /// </summary>
        public Guid DestinationComponentId { get; set; }

        /// <summary>
        /// The Guid of the destination connector to connect. If null any connector can be chosen. 
        /// </summary>
        public Guid? DestinationConnectorId { get; set; }
    }
}
