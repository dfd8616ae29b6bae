/*
 * Graph queries keyed by connector endpoint rather than by component id. They cover incoming and
 * outgoing connections, the network reachable from an endpoint, and the path from an endpoint up
 * to its root. The network and root-path queries each come in four forms, returning components,
 * engineering components, connectors or connections.
 */
using System.Collections.Generic;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IComponentGraph2 : IComponentGraph, IComponentGraphBase, IExportData<ComponentGraphData>, IItemBase, IIdentity<System.Guid>, IRemoteNotifyPropertyChanged<IItemBase>
{
	IEnumerable<IConnection> GetOutConnections(EndpointRef connectorRef);

	/// <summary>
	/// In graph terms, OutDegree and InDegree are counts: the number of connections leaving an
	/// endpoint and the number arriving at it.
	/// </summary>
	int OutDegree(EndpointRef connectorRef);

	IEnumerable<IConnection> GetInConnections(EndpointRef connectorRef);

	int InDegree(EndpointRef connectorRef);

	/// <summary>
	/// Accepts any endpoint and returns a single connector.
	/// </summary>
	IConnector GetNetworkRootConnector(EndpointRef anyRef);

	IEnumerable<IComponent> GetNetworkComponents(EndpointRef startRef);

	IEnumerable<IEngineeringComponent> GetNetworkEngineeringComponents(EndpointRef startRef);

	IEnumerable<IConnector> GetNetworkConnectors(EndpointRef startRef);

	IEnumerable<IConnection> GetNetworkConnections(EndpointRef startRef);

	IEnumerable<IComponent> GetRootPathComponents(EndpointRef endRef);

	IEnumerable<IEngineeringComponent> GetRootPathEngineeringComponents(EndpointRef endRef);

	IEnumerable<IConnector> GetRootPathConnectors(EndpointRef endRef);

	IEnumerable<IConnection> GetRootPathConnections(EndpointRef endRef);

	bool InSameRootPath(EndpointRef ref1, EndpointRef ref2);

	bool InSameNetwork(EndpointRef ref1, EndpointRef ref2);
}
