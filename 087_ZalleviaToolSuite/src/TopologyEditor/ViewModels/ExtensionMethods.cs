/*
 * Turns a set of topology view models into model data. Component view models contribute their
 * component directly. Connection view models are expanded through the component manager into all
 * connections between their source and sink connectors. Other item types are skipped, and
 * duplicates are not removed.
 */
using System.Collections.Generic;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public static class ExtensionMethods
    {
        public static (IEnumerable<SuiteComponent> components, IEnumerable<SuiteConnection> connections) ToModel (this IEnumerable<SelectableTopologyItemViewModelBase> topologyItems, IComponentManager componentManager)
        {
            var components = new List<SuiteComponent>();
            var connections = new List<SuiteConnection>();

            foreach (var topologyItem in topologyItems)
            {
                if (topologyItem is TopologyComponentViewModel topologyComponentViewModel)
                {
                    components.Add(topologyComponentViewModel.Component);
                }
                else if (topologyItem is TopologyConnectionViewModel topologyConnectionViewModel)
                {
                    var source = topologyConnectionViewModel.SourceConnectorViewModel;
                    // A connection is expanded only when it has a source and its sink is a
                    // component connector; otherwise it contributes nothing.
                    if (source != null && topologyConnectionViewModel.SinkConnectorViewModel is TopologyComponentConnectorViewModel sink)
                    {
                        // Get all connections for the source and sink
                        connections.AddRange(
                            componentManager.GetConnections(source.Connector, sink.Connector)
                        );
                    }
                }
            }

            // Both lists are filled eagerly, so an empty input yields two empty sequences.
            return (components, connections);
        }
    }
}
