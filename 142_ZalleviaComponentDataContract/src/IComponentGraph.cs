/*
 * Component graph that raises events when connections are made or removed and when components are
 * added or removed. GetFilteredGraph returns a narrower graph for one component id, optionally
 * limited to one connection type.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IComponentGraph : IComponentGraphBase, IExportData<ComponentGraphData>, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>
{
	IEventSource<IComponentGraph, IConnection> Connected { get; }

	IEventSource<IComponentGraph, IConnection> Disconnected { get; }

	IEventSource<IComponentGraph, IComponent> ComponentAdded { get; }

	IEventSource<IComponentGraph, IComponent> ComponentRemoved { get; }

	IComponentGraphBase GetFilteredGraph(Guid componentId);

	IComponentGraphBase GetFilteredGraph(Guid componentId, Guid connectionType);
}
