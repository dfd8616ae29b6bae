using System.Collections.Generic;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using System.Windows;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    /// <summary>
    /// Interface for classes that produce a path between two points
    /// </summary>
    public interface IPathFinder
    {
        /// <summary>
        /// Get the points needed to draw a line from the source to the sink
        /// </summary>
        /// <param name="source"></param>
        /// <param name="sink"></param>
        /// <returns></returns>
        IEnumerable<Point> GetConnectionLine(ITopologyConnectionPoint source, ITopologyConnectionPoint sink);

        //So that it also fits the PreviewLine, this overloaded version with sinkPoint
        IEnumerable<Point> GetConnectionLine(ITopologyConnectionPoint source, ConnectionPoint sinkPoint);
    }
}
