using Zallevia.ComponentData;
using System;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for components edges (can be connector dependent)
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Gets or sets the Guid for the connection
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Gets or sets the source connector
        /// </summary>
        public ComponentData.Connector SourceConnector { get; set; }
        /// <summary>
        /// Gets or sets the target connector
        /// </summary>
        public ComponentData.Connector TargetConnector { get; set; }
        
        /// <summary>
        /// Gets or sets the component connector parameters
        /// </summary>
        public ParameterSet ParameterSet { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connection"></param>
        public Connection(ComponentData.Connection connection)
        {
            // The connectors are rebuilt from their ids only, so names and other connector details
            // are not carried over.
            this.Id = connection.Id;
            this.SourceConnector = new ComponentData.Connector(connection.SourceConnector.Id);
            this.TargetConnector = new ComponentData.Connector(connection.TargetConnector.Id);
            // Throws if the source connection has no parameter set, because ParameterSet
            // enumerates it.
            this.ParameterSet = new ParameterSet(connection.ParameterSet);
        }
    }
}
