using Zallevia.Connection.Contract.Device;
using System;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for device pings
    /// </summary>
    public class PingDevice 
    {
        /// <summary>
        /// Gets ot sets the guid for the device
        /// </summary>
        public Guid DeviceId { get; set; }
        /// <summary>
        /// Gets or sets the result of the ping
        /// </summary>
        public string State { get; set; }
    }
}
