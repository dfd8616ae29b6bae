using System;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// Event arguments containing a device.
    /// </summary>
    public class DeviceEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeviceEventArgs"/>
        /// </summary>
        public DeviceEventArgs()
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="DeviceEventArgs"/>
        /// </summary>
        /// <param name="device">Device</param>
        public DeviceEventArgs(IDevice device)
        {
            // Device is null when the parameterless constructor is used. It has no setter, so it
            // can only be given through this constructor.
            this.Device = device;
        }

        /// <summary>
        /// Gets the device.
        /// </summary>
        public virtual IDevice Device { get; }
    }
}
