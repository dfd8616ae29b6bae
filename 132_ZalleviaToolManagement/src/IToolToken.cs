using Zallevia.Tool.Contract;
using System.Collections.Generic;

namespace Zallevia.ToolManagement
{
    /// <summary>
    /// Interface for a tool token.
    /// </summary>
    public interface IToolToken
    {
        /// <summary>
        /// Returns a value indicating whether the token is embedded into the client or not.
        /// </summary>
        bool IsEmbedded { get; }

        /// <summary>
        /// Returns the <see cref="ToolManifest"/> instance for the monitored tool.
        /// </summary>
        ToolManifest Manifest { get; }

        /// <summary>
        /// Returns the manifest base path.
        /// </summary>
        string ManifestBasePath { get; }

        /// <summary>
        /// Returns an <see cref="IEnumerable{T}"/> that can be used to iterate through the collection of error messages.
        /// </summary>
        IEnumerable<string> ErrorMessages { get; }

        /// <summary>
        /// Returns a value indicating whether the token is corrupted or not.
        /// </summary>
        bool IsCorrupted { get; }
    }
}
