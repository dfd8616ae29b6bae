using System;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Core.Managers.Component
{
    // ComponentManager.RaiseConnectorEvents hands these to the connectors' network, descendant and root-path events, whose
    // contract names the interfaces.

    /// <summary>
    /// A connection was added to or removed from the component graph.
    /// </summary>
    public class NetworkChangedEventArgs : EventArgs, INetworkChangeEventArgs
    {
        public NetworkChangedEventArgs(NetworkChangeAction action, IComponentGraph2 componentGraph, IConnection connection)
        {
            Action = action;
            ComponentGraph = componentGraph;
            Connection = connection;
        }

        public NetworkChangeAction Action { get; }

        public IComponentGraph2 ComponentGraph { get; }

        public IConnection Connection { get; }
    }

    /// <summary>
    /// The network root of a connector changed from <see cref="OldRoot"/> to <see cref="NewRoot"/>.
    /// </summary>
    public class RootChangedEventArgs : EventArgs, IRootChangedEventArgs
    {
        public RootChangedEventArgs(IComponentGraph2 componentGraph, IConnector2 oldRoot, IConnector2 newRoot)
        {
            ComponentGraph = componentGraph;
            OldRoot = oldRoot;
            NewRoot = newRoot;
        }

        public IComponentGraph2 ComponentGraph { get; }

        public IConnector2 OldRoot { get; }

        public IConnector2 NewRoot { get; }
    }
}
