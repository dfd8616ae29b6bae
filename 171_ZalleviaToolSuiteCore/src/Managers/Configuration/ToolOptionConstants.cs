namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Constants related to tool options
    /// </summary>
    public class ToolOptionConstants
    {
        /// <summary>
        /// The default options key in the plugin manifest metadata section
        /// </summary>
        public const string ManifestDefaultOptionsKey = "DefaultOptions";

        /// <summary>
        /// The default options format version key in the plugin manifest metadata section
        /// </summary>
        public const string ManifestDefaultOptionsFormatVersionKey = "DefaultOptionsFormatVersion";
    }
}
