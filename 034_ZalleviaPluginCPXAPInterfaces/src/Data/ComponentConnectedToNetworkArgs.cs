/*
 * Immutable argument object for a component joining a network: it carries the connection and two
 * component lists, storing the references it receives without copying or null checks.
 */
using Zallevia.ComponentData.Contract;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    public class ComponentConnectedToNetworkArgs
    {
        public ComponentConnectedToNetworkArgs(IConnection connection,
            IReadOnlyList<IComponent> connectedComponents,
            IReadOnlyList<IComponent> components)
        {
            Connection = connection;
            ConnectedComponents = connectedComponents;
            Components = components;
        }

        public IConnection Connection { get; }
        public IReadOnlyList<IComponent> ConnectedComponents { get; }
        public IReadOnlyList<IComponent> Components { get; }
    }
}
