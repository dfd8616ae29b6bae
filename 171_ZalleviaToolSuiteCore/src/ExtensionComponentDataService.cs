/*
 * Keeps a ComponentGraph in step with the component manager. The constructor subscribes to the
 * manager's change events, so each added or removed component and connection is applied to the
 * graph one at a time. Cleared empties the graph and Refreshed rebuilds it from the manager's
 * current lists. The graph is filled once at construction and exposed through the ComponentGraph
 * override.
 */
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.SDK.Threading;
using System.Linq;

namespace Zallevia.ToolSuite.Core
{
    public class ExtensionComponentDataService : ComponentDataServiceBase, IExtensionComponentDataService
    {
        private readonly ComponentGraph _componentGraph;

        public ExtensionComponentDataService(IComponentManager componentManager) : base(componentManager, new SynchronizedTaskRunner())
        {
            _componentGraph = new ComponentGraph();
            
            ComponentManager.Cleared += (sender, args) => ClearComponentGraph();
            ComponentManager.ComponentAdded += (sender, component) => _componentGraph.AddVertex(component);
            ComponentManager.ComponentRemoved += (sender, component) => _componentGraph.RemoveVertex(component);
            ComponentManager.ConnectionAdded += (sender, connection) => _componentGraph.AddEdge(connection);
            ComponentManager.ConnectionRemoved += (sender, connection) => _componentGraph.RemoveEdge(connection);
            ComponentManager.Refreshed += (sender, args) => InitComponentGraph();

            InitComponentGraph();
        }

        /// <summary>
        /// A rebuild starts from an empty graph so items already present are not added twice.
        /// Vertices go in before edges so every connection's endpoints are already in the graph
        /// when its edge is added.
        /// </summary>
        private void InitComponentGraph()
        {
            ClearComponentGraph();
            _componentGraph.AddVertexRange(ComponentManager.Components);
            _componentGraph.AddEdgeRange(ComponentManager.Connections);
        }

        private void ClearComponentGraph()
        {
            // Edges and vertices are copied with ToArray because removing from the live
            // collections while enumerating them would invalidate the enumerator. Edges go first
            // so no edge is left pointing at a removed vertex.
            foreach (var connection in _componentGraph.Edges.ToArray())
            {
                _componentGraph.RemoveEdge(connection);
            }
            foreach (var component in _componentGraph.Vertices.ToArray())
            {
                _componentGraph.RemoveVertex(component);
            }
        }

        public override ComponentGraph ComponentGraph => _componentGraph;
    }
}
