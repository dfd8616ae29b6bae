using System;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.EngineeringData.Contract
{
	/// <summary>
	/// Provides engineering data for an external interface update after a device
	/// has been activated.
	/// </summary>
	/// <example>
	/// DestConfigurator wants to display engineering data from a recently
	/// selected device. The device offers this service. DestConfigurator asks
	/// this service for engineering data.
	/// </example>
	[Service("EngineeringDataDeviceToolV1")]
	public interface IEngineeringDataDeviceToolService : IDisposable
	{
		/// <summary>
		/// A change of engineering data was triggered.
		/// </summary>
		event EventHandler<EngineeringDataChangedEventArgs> EngineeringDataChanged;

		/// <summary>
		/// Retrieves information about components to be programmed.
		/// </summary>
		/// <returns>The component information.</returns>
		Task<EngineeringComponent[]> GetComponentsAsync();

		/// <summary>
		/// Updates chosen components. Related changes can be selected by subscription.
		/// </summary>
		/// <param name="components">Array of the <see cref="EngineeringComponent"/> to be updated.</param>
		Task UpdateComponentsAsync(EngineeringComponent[] components);

		/// <summary>
		/// Replaces the complete information of all components. The components are deleted completely
		/// before adding the new version, so this should only be done if you are really want to get
		/// rid of all the existing components.
		/// </summary>
		/// <param name="components">Array of the <see cref="EngineeringComponent"/> to be updated.</param>
		Task ReplaceComponentsAsync(EngineeringComponent[] components);

		/// <summary>
		/// Deletes chosen components and all attributes and child components.
		/// </summary>
		/// <param name="componentIds">The component identifiers.</param>
		Task DeleteComponentsAsync(Guid[] componentIds);

		/// <summary>
		/// Subscribes for changes of a component.
		/// </summary>
		/// <param name="componentId">Identifier of the component.</param>
		Task<IEngineeringComponentSubscription> SubscribeComponentAsync(Guid componentId);

		/// <summary>
		/// Subscribes for changes to an attribute of a component.
		/// </summary>
		/// <param name="attributeId">Identifier of the attribute.</param>
		Task<IEngineeringAttributeSubscription> SubscribeAttributeAsync(Guid attributeId);

		/// <summary>
		/// Unsubscribes for a notification subscription.
		/// </summary>
		/// <param name="subscriptionId">Identifier of the subscription.</param>
		Task UnsubscribeAsync(Guid subscriptionId);
	}
}
