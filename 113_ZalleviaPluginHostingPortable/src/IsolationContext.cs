/*
 * Pairs the plugin loader and error reporter of one activated monitor. Passing it to another
 * monitor's ActivateAsync runs that plugin through the same loader and reporter.
 */
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class IsolationContext
    {
        internal IsolationContext(IPluginLoader pluginLoader, INotifyingErrorReporter errorReporter)
        {
            PluginLoader = pluginLoader;
            ErrorReporter = errorReporter;
        }

        internal IPluginLoader PluginLoader { get; }

        internal INotifyingErrorReporter ErrorReporter { get; }
    }
}
