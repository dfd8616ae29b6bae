using Zallevia.Connection.Contract.DeviceConnection;

using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Connection;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ToolSuite.Rest.Models.Component
{
    /// <summary>
    /// Connection state of the component/device.<br/>
    /// The connection check does not rely on transmitted message.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>Connection is in transition-state (waiting)</summary>
        Transient = 0,

        /// <summary>Component/device is successfully connected</summary>
        Connected = 1,

        /// <summary>Component/device is disconnected</summary>
        Disconnected = 2,

        /// <summary>Connection state is undefined</summary>
        Undefined = 3
    }

    /// <summary>
    /// Class to serialize component setup
    /// </summary>
    public class ComponentSetup
    {
        /// <summary>Connection state of the component</summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ConnectionState ConnectionState { get; set; }

        /// <summary>Information about the device/component and it's physical connection</summary>
        public ConnectionString ConnectionString { get; set; }

    }
}
