/*
 * Contract through which extensions read and edit the component graph. They can look up
 * components, add and remove components, and connect or disconnect endpoints, and each removal or
 * connection has a matching Can check that returns a result first. A separate step initializes a
 * component's tool, and an event source reports when that has happened.
 */
using System;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Core
{
	/// <summary>
	/// Disposable, so whoever holds it must dispose it when done.
	/// </summary>
	public interface IExtensionComponentDataService : IDisposable
	{
		ComponentGraph ComponentGraph { get; }

		IComponent Component { get; }

		IEventSource<IComponentDataService2, IComponent> ComponentToolInitialized { get; }
		
		IComponent GetComponent(Guid id);
		
		Task<IComponent> AddComponentAsync(CatalogItemData2 catalogItem,
			string name,
			Action<IComponent> initAction = null);

		bool IsComponentToolInitialized(Guid componentId);

		Task<ComponentResult> InitializeComponentToolAsync(Guid componentId, Action<string> messageHandler);

		ComponentResult CanRemoveComponent(Guid componentId);

		Task<ComponentResult> RemoveComponentAsync(Guid componentId);

		ConnectionResult CanConnect(EndpointRef source, EndpointRef target);

		Task<IConnection> ConnectAsync(EndpointRef source,
			EndpointRef target,
			Action<IConnection> initAction = null);

		ConnectionResult CanRemoveConnection(Guid connectionId);

		Task<ConnectionResult> RemoveConnectionAsync(Guid connectionId);

	}
}
