using System.Linq;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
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
