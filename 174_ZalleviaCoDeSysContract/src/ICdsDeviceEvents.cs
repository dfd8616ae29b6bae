using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Events that shall be raised from the device instance and the device repository.
    /// </summary>
    public interface ICdsDeviceEvents
    {
        /// <summary>
        /// Gets the device updating event.
        /// </summary>
        IEventSource<ICdsDeviceEvents, ICdsDeviceCancelEventArgs> DeviceUpdating { get; }

        /// <summary>
        /// Gets the device updated event.
        /// </summary>
        IEventSource<ICdsDeviceEvents, ICdsDeviceEventArgs> DeviceUpdated { get; }

        /// <summary>
        /// Gets the device plugging event.
        /// </summary>
        IEventSource<ICdsDeviceEvents, ICdsDeviceCancelEventArgs> DevicePlugging { get; }

        /// <summary>
        /// Gets the device plugged event.
        /// </summary>
        IEventSource<ICdsDeviceEvents, ICdsDeviceEventArgs> DevicePlugged { get; }

    }
}
