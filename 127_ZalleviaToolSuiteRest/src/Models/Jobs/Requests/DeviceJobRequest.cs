/*
 * Request body for a device job: the target device id, a file location and a password.
 */
using System;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Requests
{
    public class DeviceJobRequest
    {
        public Guid DeviceId { get; set; }
        [Obsolete]
        public bool Debug { get; set; }
        public string FileLocation { get; set; }
        public string Password { get; set; }
    }
}
