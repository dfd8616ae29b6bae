using System;

namespace Zallevia.ToolSuite.Rest.Models.Device
{
    /// <summary>
    /// Class for device description
    /// </summary>
    public class RestDescForDeviceId
    {
        /// <summary>
        /// Gets or sets the guid of a device
        /// </summary>
        public Guid DeviceId { get; set; }
        /// <summary>
        /// Gets or sets to get debug properties
        /// </summary>
        public bool Debug { get; set; }
    }
}
