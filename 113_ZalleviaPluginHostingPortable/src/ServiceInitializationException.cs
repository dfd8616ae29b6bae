/*
 * Exception for failures while preparing the service side of a plugin. PipeElementTypeResolver
 * throws it when the generated assembly cannot be loaded or holds an adapter without a remote
 * object, or a remote object without an adapter.
 */
using System;
using Zallevia.Plugin.Contract.Metadata;

namespace Zallevia.Plugin.Hosting.Portable
{
    /// <summary>
    /// Error that occurs when initializing the service host for running a plugin.
    /// </summary>
    public class ServiceInitializationException : Exception
    {
        public ServiceInitializationException()
        {
        }

        public ServiceInitializationException(string message)
            : base(message)
        {
        }

        public ServiceInitializationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ServiceInitializationException(PluginManifest pluginManifest, string message, Exception innerException)
            : base(message, innerException)
        {
            PluginManifest = pluginManifest;
        }

        /// <summary>
        /// Null unless the manifest constructor was used or the property was set internally
        /// afterwards.
        /// </summary>
        public PluginManifest PluginManifest { get; internal set; }
    }
}
