using System;
using System.Collections.Generic;

namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// Device interface
    /// Describes a device.
    /// Represent a device e.g. VTEM, VTUG, CPX, etc.
    ///
    /// Function return parameters are invariant except a plugin in question
    /// is disconnected recently.
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Name of the device
        /// </summary>
        /// <returns></returns>
        string Name { get; }

        /// <summary>
        /// Type of the device
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Additional informations of the device as key value pair
        /// One information could appear more then one time.
        /// </summary>
        KeyValuePair<string, string>[] AdditionalInformation { get; }

        /// <summary>
        /// List of ConnectionStrings
        /// </summary>
        ConnectionString[] ConnectionStrings { get; }

        /// <summary>
        /// Get a list of all deviceFunctionscolor
        /// </summary>
        /// <returns></returns>
        IDeviceFunction[] GetAllDeviceFunctions();

        /// <summary>
        /// Try to get a deviceFunction via <param name="TFunction">Type of a device function</param>
        /// </summary>
        /// <returns>DeviceFunction</returns>
        /// <typeparam name="TFunction">Device function type</typeparam>
        TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction;
    }
}
