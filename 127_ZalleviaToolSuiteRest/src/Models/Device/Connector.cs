using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for components connectors
    /// </summary>
    public class Connector
    {
        /// <summary>
        /// Gets or sets the Guid for the connector
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Get or sets the name of the connector 
        /// </summary>
        public LocalizedString Name { get; set; }
        /// <summary>
        /// Gets or sets the role of the connector:
        /// master or shedule engineer
        /// </summary>
        public string Role { get; set; }
        /// <summary>
        /// Gets or sets the connectiontype of the connector:
        /// hierarchical or signal
        /// </summary>
        public string ConnectionType { get; set; }
        /// <summary>
        /// Gets or sets max numbers of connections for engineercomponent
        /// Master and schedule engineer or end node can have more than one connection
        /// </summary>
        public int MaxConnections { get; set; }
        /// <summary>
        /// Gets or sets th constraitnts for the connector
        /// Can be empty
        /// </summary>
        public ConnectorConstraintList Constraints { get; set; }
        /// <summary>
        /// Gets or sets if the connector is enabled
        /// </summary>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Gets or sets the action type for the connector
        /// </summary>
        public string Action { get; set; }
        /// <summary>
        /// Gets or sets the component connector parameters
        /// </summary>
        public ParameterSet ParameterSet { get; set; }

        /// <summary>
        ///Constructor  
        /// </summary>
        /// <param name="connector"></param>
        public Connector(ComponentData.Connector connector)
        {
            // MaxConnections is not set here and stays 0 in the REST model.
            this.Name = connector.Name;
            this.ConnectionType = connector.ConnectionType.ToString();
            this.Id = connector.Id.ToString();
            // Constraints are assigned by reference, not copied.
            this.Constraints = connector.Constraints;
            this.Role = connector.Role.ToString();
            this.IsEnabled = connector.Enabled;
            // Actions is turned into text. For a flags enum this gives a comma-separated list.
            this.Action = connector.Actions.ToString();
            this.ParameterSet = new ParameterSet(connector.ParameterSet);
        }
    }
}
