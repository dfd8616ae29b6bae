using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Rest.Models.Component
{

    /// <summary>
    /// Contain the properties of connection
    /// </summary>
    public class ConnectionString
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionString"/> class.
        /// </summary>
        public ConnectionString()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionString"/> class.
        /// </summary>
        /// <param name="componentConnectionString"></param>
        public ConnectionString(Connection.Contract.Device.ConnectionString componentConnectionString)
        {
            Name = componentConnectionString.Name;
            Type = componentConnectionString.Type;
            Value = componentConnectionString.Value;
            Parameters = componentConnectionString.Parameters == null ? new KeyValuePair<string, string>[0] : componentConnectionString.Parameters.ToArray();
        }

        /// <summary>
        /// Gets or sets device/component name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get; set;
        }

        /// <summary>
        /// Type of connection string.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type
        {
            get; set;
        }

        /// <summary>
        /// Contain value of connection string property.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            get; set;
        }

        /// <summary>
        /// Parameters of connection string.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        public KeyValuePair<string, string>[] Parameters { get; }
    }

    /// <summary>
    /// Extension methods for <see cref="ConnectionState"/>.
    /// </summary>
    public static class ConnectionStateExtensions
    {
        /// <summary>
        /// Maps a Connection.Contract ConnectionState value onto the rest ConnectionState enum.
        /// </summary>
        /// <param name="contractState">State to be matched to the rest state.</param>
        /// <returns>Rest-\>ConnectionState mapped from the Connection.Contract.DeviceConnection.ConnectionState</returns>
        public static ConnectionState FromContractState(ConnectionState2 contractState)
        {
            // Any contract value not listed below maps to Undefined.
            var retVal = ConnectionState.Undefined;
            switch (contractState)
            {
                case ConnectionState2.Connected:
                    retVal = ConnectionState.Connected;
                    break;
                case ConnectionState2.Disconnected:
                    retVal = ConnectionState.Disconnected;
                    break;
                // Both the connecting and disconnecting states collapse to Transient.
                case ConnectionState2.Connecting:
                case ConnectionState2.Disconnecting:
                    retVal = ConnectionState.Transient;
                    break;
            }
            return retVal;
        }

    }
}
