/*
 * Builds a copyable snapshot of part of a component graph and hands it to a clipboard service.
 * ComponentGraphData takes chosen components and connections and makes them consistent, either by
 * adding each connection's endpoints or by dropping connections with a missing endpoint. It then
 * loads the result into its Graph and collects each vertex's data sets keyed by component Id.
 * ToolSuiteClipboardService registers a serializer for this type, copies or clears it, and
 * re-raises the clipboard manager's change event.
 */
using System.Collections.Generic;
using System.Linq;

using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Clipboard;

namespace Zallevia.ToolSuite.Core.Clipboard
{
    public class ComponentGraphData
    {
        public enum GraphDataConsolidationOption
        {
            AddConnectionClosingComponents,
            RemoveIncompleteConnections,
        }

        public Dictionary<System.Guid, List<IDataSet>> ComponentData { get; } = new Dictionary<System.Guid, List<IDataSet>>();

        public ComponentGraph Graph { get; } = new ComponentGraph();

        public ComponentGraphData(IEnumerable<Component> components, IEnumerable<Connection> connections, GraphDataConsolidationOption consolidationOption)
        {
            var componentsToCopy = components.ToHashSet();
            var connectionsToCopy = connections.ToList();

            // Example: components {A,B} with connections A→B and B→C. This option copies A, B and
            // C with both connections; the other option copies only A, B and A→B.
            if (consolidationOption == GraphDataConsolidationOption.AddConnectionClosingComponents)
            {
                foreach (var connection in connections)
                {
                    componentsToCopy.Add(connection.Source);
                    componentsToCopy.Add(connection.Target);
                }
            }
            else if (consolidationOption == GraphDataConsolidationOption.RemoveIncompleteConnections)
            {
                connectionsToCopy = connections.Where(c => componentsToCopy.Contains(c.Source) && componentsToCopy.Contains(c.Target)).ToList();
            }

            Graph.AddVertexRange(componentsToCopy);
            Graph.AddEdgeRange(connectionsToCopy);

            // A component without an IToolDataService still gets an entry, holding whatever the
            // fresh transaction contains.
            foreach (var component in this.Graph.Vertices)
            {
                var service = component.GetService<IToolDataService>();
                var targetTransaction = new ToolDataTransaction();
                var dataSets = service?.CopyToAsync().Result;
                if (dataSets != null)
                {
                    foreach (var set in dataSets)
                    {
                        targetTransaction.AddDataSet(set);
                    }
                }

                // Dictionary.Add throws if two vertices share an Id.
                ComponentData.Add(component.Id, targetTransaction.DataSetsToPersist);
            }
        }

        /// <summary>
        /// Stores the given graph and dictionary as they are, with no consolidation and no service
        /// calls.
        /// </summary>
        internal ComponentGraphData(ComponentGraph componetGraph, Dictionary<System.Guid, List<IDataSet>> componentData)
        {
            ComponentData = componentData;
            Graph = componetGraph;
        }
    }

    public class ToolSuiteClipboardService : ClipboardServiceBase
    {
        public event System.EventHandler ClipboardChanged;

        void OnClipboardChanged(System.EventArgs e)
        {
            ClipboardChanged?.Invoke(this, e);
        }

        public ToolSuiteClipboardService(IClipboardManagerExt clipboardManager)
            : base(clipboardManager)
        {
            // Pairs ComponentGraphData with the serializer the base class uses for it.
            Register<ComponentGraphData, ComponentGraphClipboardSerializer>();

            // Subscribers see this service as the sender, not the manager.
            clipboardManager.ClipboardChanged += (sender, args) =>
            {
                OnClipboardChanged(args);
            };
        }

        public void CopyToClipboard(ComponentGraphData data)
        {
            base.CopyToClipboard(data);
        }
        public void ClearClipboard()
        {
            base.ClearClipboard<ComponentGraphData>();
        }
    }
}
