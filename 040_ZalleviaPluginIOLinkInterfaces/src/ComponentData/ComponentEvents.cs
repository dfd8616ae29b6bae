/*
 * Carry the data for two network events: a component connecting and a component disconnecting.
 * Each constructor stores the references it is given as they are, with no copying or null checks,
 * and every property is read-only afterwards. The connect arguments hold flat component lists,
 * while the disconnect arguments map each component to its list of engineering components.
 */
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.IOLink.Interfaces.ComponentData
{
    public class ComponentConnectedToNetworkArgs
    {
        public ComponentConnectedToNetworkArgs(IConnection connection, IReadOnlyList<IComponent> connectedComponents, IReadOnlyList<IComponent> components)
        {
            Connection = connection;
            ConnectedComponents = connectedComponents;
            Components = components;
        }

        public IConnection Connection { get; }
        public IReadOnlyList<IComponent> ConnectedComponents { get; }
        public IReadOnlyList<IComponent> Components { get; }
    }

    public class ComponentDisconnectedFromNetworkArgs
    {
        /// <summary>
        /// Parameter order differs from property order: components comes second and
        /// disconnectedComponents last, so positional callers must not swap these two same-typed
        /// dictionaries.
        /// </summary>
        public ComponentDisconnectedFromNetworkArgs(IConnection connection, IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>> components, IComponent disconnectedComponent, IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>> disconnectedComponents)
        {
            Connection = connection;
            DisconnectedComponents = disconnectedComponents;
            DisconnectedComponent = disconnectedComponent;
            Components = components;
        }

        public IConnection Connection { get; }
        public IComponent DisconnectedComponent { get; }
        public IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>> DisconnectedComponents { get; }
        public IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>> Components { get; }
    }
}
