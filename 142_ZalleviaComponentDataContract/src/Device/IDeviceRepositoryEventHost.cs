using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract.Device
{
    /// <summary>
    /// Service to access the event host of a device repository
    /// </summary>
    public interface IDeviceRepositoryEventHost
    {
        /// <summary>
        /// Gets a event source holding the IDeviceDescriptionNode which has upcoming changes.
        /// </summary>
        /// <value>The children changing.</value>
        IEventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>> ChildrenChanging { get; }

        /// <summary>
        /// Gets a event source holding the IDeviceDescriptionNode which has changed.
        /// </summary>
        /// <value>The children changed.</value>
        IEventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>> ChildrenChanged { get; }

        /// <summary>
        /// Gets a event source holding the IDeviceDescription which has upcoming changes.
        /// </summary>
        /// <value>The device description changing.</value>
        IEventSource<Guid, ItemListEventArgs<IDeviceDescription>> DeviceDescriptionChanging { get; }

        /// <summary>
        /// Gets a event source holding the IDeviceDescription which has changed.
        /// </summary>
        /// <value>The device description changed.</value>
        IEventSource<Guid, ItemListEventArgs<IDeviceDescription>> DeviceDescriptionChanged { get; }

        /// <summary>
        /// Gets a event source that contians the GUID and the name of the repo whose property has changed.
        /// </summary>
        /// <value>Property changed event containing the GUID and the name of the property that has changed.</value>
        IEventSource<Guid, string> PropertyChanged { get; }
    }
}
