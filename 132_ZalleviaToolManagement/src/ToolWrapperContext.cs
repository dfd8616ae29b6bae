using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Tool wrapper context class.
    /// </summary>
    /// <seealso cref="WrapperContext" />
    public class ToolWrapperContext : WrapperContext
    {
        /// <summary>
        /// Gets the manifest.
        /// </summary>
        public ToolManifest Manifest { get; internal set; }
    }
}
