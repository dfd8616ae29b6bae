/*
 * Wraps a connection view model as an edge between two topology vertices. When the view model has
 * no connection yet, the edge waits for its Connection change and then raises its own.
 */
using System.ComponentModel;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner
{
    public class TopologyGraphConnection : Edge<TopologyGraphComponent>
    {
        public TopologyGraphConnection(TopologyGraphComponent source, TopologyGraphComponent target, TopologyConnectionViewModel viewModel) : base(source, target)
        {
            ViewModel = viewModel;

            if (!(viewModel is null) && viewModel.Connection is null)
            {
                viewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
        }

        public SuiteConnection Connection => ViewModel.Connection;

        public TopologyConnectionViewModel ViewModel { get; }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TopologyConnectionViewModel.Connection))
            {
                // Unsubscribes on the first change, so later Connection changes are not relayed.
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

                OnPropertyChanged(nameof(Connection));
            }
        }
    }
}
