using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Manifest
{
    /// <summary>
    /// Definition zur Bereitstellung von Suite-Informationen an alle Tools
    /// </summary>
    public interface ISuiteManifest
    {
        /// <summary>
        /// Identifies the whole suite rather than an individual tool.
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// Values are strings; structured entries are stored as JSON text.
        /// </summary>
        Dictionary<string, string> Metadata { get; }
    }
}
