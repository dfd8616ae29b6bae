using System;

namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// Device interface
    /// Describes a device.
    /// Represent a device e.g. VTEM, VTUG, CPX, etc.
    /// </summary>
    public interface IDevice2 : IDevice
    {
        /// <summary>
        /// This event is risen is a device function has been added.
        /// </summary>
        event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded;

        /// <summary>
        /// This event is risen, if a device function has been removed
        /// </summary>
        event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved;
    }
}
