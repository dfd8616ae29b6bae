/*
 * Adds a connector's endpoint reference and events for changes to its network, its root and its
 * descendants. Network and descendant events carry a connect or disconnect action, while root
 * events carry the old and new root connectors.
 */
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IConnector2 : IConnector, IItem<ConnectorData>, IItemBase, IIdentity<System.Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<ConnectorData>, IImportData<ConnectorData>, INotificationControl<IItemBase>, INotify<IConnector>
{
	EndpointRef EndpointRef { get; }

	IEventSource<IConnector2, INetworkChangeEventArgs> NetworkChanged { get; }

	IEventSource<IConnector2, IRootChangedEventArgs> RootChanged { get; }

	IEventSource<IConnector2, INetworkChangeEventArgs> DescendantChanged { get; }
}
