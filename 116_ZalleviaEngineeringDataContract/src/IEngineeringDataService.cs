using System;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.EngineeringData.Contract
{
    /// <summary>
    /// Provides methods to manage engineering data on a device.
    /// </summary>
    /// <example>
    /// DestConfigurator creates a virtual transportation unit based on informations from <see cref="IApplicationService"/>.
    /// This virtual device must be able to provide details about types and attribute values. DestConfigurator creates,
    /// reads, writes, modifies and deletes engineering data components on this virtual device.
    /// </example>
    [Service("EngineeringDataV1")]
    public interface IEngineeringDataService : IDisposable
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
        /// Retrieves information about a specified component.
        /// </summary>
        /// <param name="componentId">The identifier of the component.</param>
        /// <returns>The component information.</returns>
        Task<EngineeringComponent> GetComponentByIdAsync(Guid componentId);

        /// <summary>
        /// Retrieves information about the supported products.
        /// </summary>
        /// <returns>Information about supported products now without any hierarchy.</returns>
        Task<EngineeringProduct[]> GetProductsAsync();

        /// <summary>
        /// Adds a new component. The new component will be added to the root level of this device. <see cref="EngineeringComponent.Id"/>
        /// will be ignored and provided by the device.
        /// </summary>
        /// <param name="component">The new product.</param>
        /// <returns>The new identifier assigned by the device.</returns>
        Task<Guid> AddComponentAsync(EngineeringComponent component);

        /// <summary>
        /// Deletes the specified component from the device.
        /// </summary>
        /// <param name="componentId">The component identifier of the component.</param>
        Task DeleteComponentAsync(Guid componentId);

        /// <summary>
        /// Gets all child components of specified parent component.
        /// </summary>
        /// <param name="parentId">Parent component.</param>
        /// <returns>All child components.</returns>
        Task<EngineeringComponent[]> GetChildComponentsAsync(Guid parentId);

        /// <summary>
        /// Adds a new child which then has to be part of the structure of the parent component.
        /// </summary>
        /// <param name="parentId">Identifier of the parent component to which the 
        /// new child should be added.</param>
        /// <param name="child">The child component to be added.</param>
        /// <returns>The new identifier assigned by the device.</returns>
        /// <remarks><see cref="EngineeringComponent.Id"/> will be ignored and provided by the device.</remarks>
        Task<Guid> AddChildComponentAsync(Guid parentId, EngineeringComponent child);

        /// <summary>
        /// Deletes the specified child component also removing all attributes and child components.
        /// </summary>
        /// <param name="parentId">Parent component.</param>
        /// <param name="childId">Child component.</param>
        Task DeleteChildComponentAsync(Guid parentId, Guid childId);

        /// <summary>
        /// Updates a component and all attributes and child components.
        /// </summary>
        /// <param name="component">The engineering component.</param>
        Task UpdateComponentAsync(EngineeringComponent component);

        /// <summary>
        /// Gets all links from the specified component.
        /// </summary>
        /// <param name="componentId">The component identifier.</param>
        /// <returns>The links from the component. Will never be <c>null</c>.</returns>
        Task<EngineeringLink<EngineeringComponent>[]> GetLinksAsync(Guid componentId);

        /// <summary>
        /// Adds a new link.
        /// </summary>
        /// <param name="link">The link to add.</param>
        Task AddLinkAsync(EngineeringLink<EngineeringComponent> link);

        /// <summary>
        /// Removes a link.
        /// </summary>
        /// <param name="link">The link to remove.</param>
        Task RemoveLinkAsync(EngineeringLink<EngineeringComponent> link);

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
