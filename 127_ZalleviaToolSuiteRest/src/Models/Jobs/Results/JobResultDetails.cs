/*
 * Text-only status details that jobs wrap in an ObjectJobResult as their result.
 */
using Zallevia.DeviceServices.Model;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Results
{
    internal class JobResultDetails
    {
        public string Message { get; set; }
        public string State { get; set; }
        public string Progress { get; set; }
    }
}
