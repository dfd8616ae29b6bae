/*
 * Request body pairing a device id with the device properties to apply.
 */
using System;
using Zallevia.ToolSuite.Rest.Models.Device;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Requests
{
    public class DevicePropertiesUpdateJobRequest
    {
        public Guid DeviceId { get; set; }
        public DeviceProperties DeviceProperties { get; set; }
    }
}
