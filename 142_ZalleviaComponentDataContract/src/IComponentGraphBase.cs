/*
 * Read access by id to a set of components and connections. For one component it can list all,
 * outgoing or incoming connections, optionally narrowed to one connection type. Both the full
 * graph and the graphs returned by GetFilteredGraph share this contract.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract;

public interface IComponentGraphBase : IExportData<ComponentGraphData>
{
	IEnumerable<IComponent> Components { get; }

	IEnumerable<IConnection> Connections { get; }

	bool ContainsComponent(Guid componentId);

	bool ContainsConnection(Guid connectionId);

	IComponent GetComponent(Guid componentId);

	IConnection GetConnection(Guid connectionId);

	IEnumerable<IConnection> GetConnections(Guid componentId, Guid? connectionType = null);

	IEnumerable<IConnection> GetOutConnections(Guid componentId, Guid? connectionType = null);

	IEnumerable<IConnection> GetInConnections(Guid componentId, Guid? connectionType = null);
}
