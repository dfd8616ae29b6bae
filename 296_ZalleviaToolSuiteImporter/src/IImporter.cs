using System;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.ToolSuite.Importer
{
    /// <summary>
    /// Reads a project or calculation file of another tool into component graph data.
    /// </summary>
    public interface IImporter
    {
        /// <summary>
        /// Returns false when the input cannot be imported; the reason comes back as exception.
        /// </summary>
        bool TryCreateComponentInformation(IBuffer inputData, out ComponentGraphData resultData, out Exception exception);
    }
}
