using Zallevia.Tool.Contract.Common.FirmwareRecovery;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Rest.Models.Catalog
{
    /// <summary>
    /// Rest model to represent a tool item
    /// </summary>
    public class ToolItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolItem"/> class.
        /// </summary>
        /// <param name="tool">Tool Token</param>
        public ToolItem(IToolToken tool)
        {
            // The name shown is the manifest Id, not a display name.
            Name = tool.Manifest.Id;
            Version = tool.Manifest.Version;
            Path = tool.ManifestBasePath;
            IsCorrupted = tool.IsCorrupted;
            // Messages are joined with a comma and no space. An empty list gives an empty string.
            ErrorMessage = string.Join(",", tool.ErrorMessages);
            // IsCorrupted and ErrorMessage are get-only and are set only in this constructor.
            ToolGuid = tool.Manifest.ToolGuid;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolItem"/> class.
        /// </summary>
        public ToolItem()
        {
        }

        /// <summary>
        /// Name of the tool
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Version of the tool
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Path to the tool
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Is tool corrupted
        /// </summary>
        public bool IsCorrupted { get; }

        /// <summary>
        /// Corruption error message
        /// </summary>
        public string ErrorMessage { get; }

        /// <summary>
        /// Tool GUID
        /// </summary>
        public System.Guid ToolGuid { get; set; }
    }
}
