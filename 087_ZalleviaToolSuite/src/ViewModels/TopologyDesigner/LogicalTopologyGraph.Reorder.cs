using System.Linq;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    // The part of LogicalTopologyGraph that orders its root components is not in the checkout; written from the
    // graph's other part, which calls it after every change of vertices, edges and positions and holds the position
    // comparer it uses.

    public partial class LogicalTopologyGraph
    {
        /// <summary>
        /// Numbers the components no logical edge leads to from 0 in the order of their places on the canvas: rows
        /// from top to bottom, left to right within a row (ComponentPositionComparer).
        /// </summary>
        private void ReorderRootComponents()
        {
            var roots = Vertices.Where(IsInEdgesEmpty)
                                .OrderBy(v => v.ViewModel.Component.Position, ComponentPositionComparer.Default)
                                .ToArray();

            for (int i = 0; i < roots.Length; i++)
            {
                roots[i].OrderId = i;
            }
        }
    }
}
