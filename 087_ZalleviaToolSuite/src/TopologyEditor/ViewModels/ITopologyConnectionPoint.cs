/*
 * Describes a connection point of a topology component: its owning component, position, size,
 * outward direction and the point where a connection line leaves it.
 */
using System.Windows;
using Zallevia.ToolSuite.TopologyEditor.Views;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public interface ITopologyConnectionPoint
    {
        TopologyComponentViewModel DataItem { get; }

        Point Point { get; }
        ConnectorOutDirection ConnectorOutDirection { get; set; }
        Point GetOutConnectionPoint();
        double Width { get; set; }
        double Height { get; set; }
    }
}
