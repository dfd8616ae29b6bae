/*
 * Exception for plugin discovery failures. PluginStore sets FailingReason to
 * ManifestAssemblyNotLoaded or ManifestExportFailed and PluginPath to the offending file.
 */
using System;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class PluginLoadException : Exception
    {
        public string PluginPath { get; }
        public PluginErrorState FailingReason { get; }

        public PluginLoadException(string message, Exception innerException, PluginErrorState reason, string path = null)
            : base(message, innerException)
        {
            PluginPath = path;
            FailingReason = reason;
        }

        public PluginLoadException()
        {
            // Constructors without a reason report Unknown, and PluginPath stays null.
            FailingReason = PluginErrorState.Unknown;
        }

        public PluginLoadException(string message)
            : base(message)
        {
            FailingReason = PluginErrorState.Unknown;
        }
    }
}
