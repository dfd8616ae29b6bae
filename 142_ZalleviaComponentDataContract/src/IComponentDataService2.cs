/*
 * Extends the data service with component tool initialization and with adding and removing
 * components and connections. Removal and connection each pair a synchronous check that returns a
 * result code with an asynchronous operation. AddComponentAsync and ConnectAsync accept an
 * optional callback that receives the new item.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

[Service]
public interface IComponentDataService2 : IComponentDataService
{
	bool IsComponentToolInitialized(Guid componentId);

	/// <summary>
	/// The optional messageHandler receives string messages, and the task ends with a
	/// ComponentResult code.
	/// </summary>
	Task<ComponentResult> InitializeComponentToolAsync(Guid componentId, Action<string> messageHandler = null);

	IEventSource<IComponentDataService2, IComponent> ComponentToolInitialized { get; }

	Task<IComponent> AddComponentAsync(CatalogItemData2 catalogItem, string name = null, Action<IComponent> initAction = null);

	ComponentResult CanRemoveComponent(Guid componentId);

	Task<ComponentResult> RemoveComponentAsync(Guid componentId);

	ConnectionResult CanConnect(EndpointRef source, EndpointRef target);

	Task<IConnection> ConnectAsync(EndpointRef source, EndpointRef target, Action<IConnection> initAction = null);

	ConnectionResult CanRemoveConnection(Guid connectionId);

	Task<ConnectionResult> RemoveConnectionAsync(Guid connectionId);
}
