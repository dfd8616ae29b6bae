using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// DeviceFunction interface. Describes the capability of a device to execute a function.
    /// E.g. If a device supports a firmware update, the firmware update function must be
    /// attached to the device object.
    /// </summary>
    public interface IDeviceFunction
    {
        /// <summary>
        /// Can use additional headers.
        /// </summary>
        KeyValuePair<string, string>[] Headers { get; set; }

        /// <summary>
        /// Event indicating that value of <see cref="CanExecute"/> changed.
        /// </summary>
        event EventHandler CanExecuteChanged;

        /// <summary>
        /// Indicates whether this feature is available to the user at the moment.
        /// </summary>
        bool CanExecute { get; }

        /// <summary>
        /// Name of the function
        /// </summary>
        /// <returns></returns>
        string Name { get; }
    }
}
