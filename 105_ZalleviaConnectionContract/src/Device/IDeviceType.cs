using System.Collections.Generic;

namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// Describes a device type information.
    /// </summary>
    public interface IDeviceType
    {
        /// <summary>
        /// Name of the device type.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Additional information of the device type visible by the user.
        /// </summary>
        KeyValuePair<string, string>[] AdditionalInformation { get; }

        /// <summary>
        /// Get a list of all device functions.
        /// </summary>
        IDeviceFunction[] GetAllDeviceFunctions();

        /// <summary>
        /// Get a device function via <param name="TFunction">device function type</param>
        /// </summary>
        /// <returns>Device function</returns>
        TFunction GetDeviceFunction<TFunction>() where TFunction : IDeviceFunction;
    }
}
