using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Events that shall be raised from the device repository.
    /// </summary>
    public interface ICdsDeviceRepositoryEvents
    {
        /// <summary>
        /// Gets the device description installed event.
        /// </summary>
        IEventSource<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryEventArgs> DescriptionInstalled { get; }

        /// <summary>
        /// Gets the device description installing event.
        /// </summary>
        IEventSource<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryCancelEventArgs> DescriptionInstalling { get; }

        /// <summary>
        /// Gets the device description updated event.
        /// </summary>
        IEventSource<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryEventArgs> DescriptionUpdated { get; }

        /// <summary>
        /// Gets the device description updating event.
        /// </summary>
        IEventSource<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryCancelEventArgs> DescriptionUpdating { get; }

        /// <summary>
        /// Gets the device description uninstalled event.
        /// </summary>
        IEventSource<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryEventArgs> DescriptionUninstalled { get; }

        /// <summary>
        /// Gets the device description uninstalling event.
        /// </summary>
        IEventSource<ICdsDeviceRepositoryEvents, ICdsDeviceRepositoryCancelEventArgs> DescriptionUninstalling { get; }
    }
}
