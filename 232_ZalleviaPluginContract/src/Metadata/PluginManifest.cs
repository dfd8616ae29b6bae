/*
 * Abstract base for plugin metadata whose values can be set only from derived classes.
 */
using System.Runtime.Serialization;

namespace Zallevia.Plugin.Contract.Metadata
{
    [DataContract]
    public abstract class PluginManifest
    {
        public string Id { get; protected set; }

        public string Version { get; protected set; }

        public string BusinessLogicAssemblyPath { get; protected set; }
    }
}
