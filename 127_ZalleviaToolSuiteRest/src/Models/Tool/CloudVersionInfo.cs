/*
 * Exposes the cloud version as a static read-only property that reads
 * SystemInstancesBase.CloudString on every access.
 */
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Rest.Services;
using Zallevia.ToolSuite.Rest.Utils;

namespace Zallevia.ToolSuite.Rest.Models.Tool
{
    public static class CloudVersionInfo
    {
        /// <summary>
        /// Gets the cloud version.
        /// </summary>
        public static string CloudVersion { get => SystemInstancesBase.CloudString; }
    }
}
