using Zallevia.Tool.Contract;
using System.Collections.Generic;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Abstract base class for managing tool tokens.
    /// </summary>
    public abstract class ToolToken : IToolToken
    {
        /// <summary>
        /// Returns a value indicating whether the token is embedded into the client or not.
        /// </summary>
        public virtual bool IsEmbedded => false;

        /// <summary>
        /// Returns the <see cref="ToolManifest"/> instance for the monitored tool.
        /// </summary>
        public abstract ToolManifest Manifest { get; }

        /// <summary>
        /// Returns the base path of the manifest.
        /// </summary>
        /// <value>The base path.</value>
        public abstract string ManifestBasePath { get; }

        /// <summary>
        /// Gets an <see cref="IEnumerable{T}"/> that can be used to iterate through the collection of error messages.
        /// </summary>
        public abstract IEnumerable<string> ErrorMessages { get; }

        /// <summary>
        /// Returns a value indicating whether the token is corrupted or not.
        /// </summary>
        public abstract bool IsCorrupted { get; }

        /// <summary>
        /// Derived classes must implement this method.
        /// </summary>
        /// <returns>A newly created monitor instance.</returns>
        protected internal abstract ToolMonitor CreateToolMonitor();
    }
}
