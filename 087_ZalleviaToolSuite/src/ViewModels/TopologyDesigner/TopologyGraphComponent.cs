/*
 * Wraps a component view model as a graph vertex, copying the vertex name once from the
 * component's name.
 */
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyGraphComponent : Vertex
    {
        public TopologyGraphComponent(TopologyComponentViewModel viewModel)
        {
            ViewModel = viewModel;

            Name = ViewModel.Component.Name;
        }

        public TopologyComponentViewModel ViewModel { get; }
    }
}
