/*
 * Non-generic view of a plugin token, so exceptions can carry one without type arguments.
 */
namespace Zallevia.Plugin.Hosting.Portable
{
    public abstract class PluginTokenBase
    {
        public abstract string Id { get; }

        public abstract string Version { get; }

        public abstract string BusinessLogicAssemblyPath { get; }

        public abstract string ManifestBasePath { get; }
    }
}
