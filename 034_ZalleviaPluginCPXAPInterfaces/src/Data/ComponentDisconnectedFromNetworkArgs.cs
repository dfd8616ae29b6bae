/*
 * Immutable argument object for a component leaving a network: it holds the connection, the
 * component that left, and two maps from components to their engineering component lists.
 */
using Zallevia.ComponentData.Contract;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    public class ComponentDisconnectedFromNetworkArgs
    {
        /// <summary>
        /// The parameter order differs from the assignment order: the components map comes second,
        /// before the disconnected component and the disconnected map, so positional callers must
        /// follow this signature.
        /// </summary>
        public ComponentDisconnectedFromNetworkArgs(IConnection connection, 
            IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>> components, 
            IComponent disconnectedComponent,
            IReadOnlyDictionary<IComponent, IReadOnlyList<IEngineeringComponent>> disconnectedComponents)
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
