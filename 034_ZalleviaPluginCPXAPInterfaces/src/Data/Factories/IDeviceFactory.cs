using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories
{
    /// <summary>
    /// Interface for the device factory.
    /// </summary>
    public interface IDeviceFactory
    {
        /// <summary>
        /// Construct a device using a given data model.
        /// </summary>
        /// <param name="deviceDataModel">The device data model.</param>
        /// <param name="index">The target index.</param>
        /// <returns>The produced device.</returns>
        IApDevice CreateDevice(IApDeviceDataModel deviceDataModel, int? index);

        /// <summary>
        /// Create a device using the given OrderCode.
        /// </summary>
        /// <param name="orderCode">The order code.</param>
        /// <param name="deviceDescription">The device description.</param>
        /// <param name="index">The target index.</param>
        /// <returns>The produced device.</returns>
        IApDevice CreateDevice(string orderCode, IApDeviceDescription deviceDescription, int? index);
    }
}
