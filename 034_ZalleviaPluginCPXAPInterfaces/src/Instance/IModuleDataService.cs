using Zallevia.Plugin.CPX_AP.Interfaces.Common;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Instance
{
    /// <summary>
    /// Service that provides access the module data.
    /// </summary>
    public interface IModuleDataService : IHasDeviceIdentification<ushort>, System.IDisposable
    {
        /// <summary>
        /// Gets the ModuleCode of the
        /// <see cref="IHasDeviceIdentification{TDeviceIdentification}.DeviceIdentification" />.
        /// </summary>
        uint ModuleCode { get; }

        /// <summary>
        /// Gets the size of the StartupParameters.
        /// </summary>
        uint StartupParameterSize { get; }

        /// <summary>
        /// Gets OrderCode of the <see cref="IHasDeviceIdentification{TDeviceIdentification}.DeviceIdentification"/>.
        /// </summary>
        string OrderCode { get; }

        /// <summary>
        /// Gets SerialNumber of the <see cref="IHasDeviceIdentification{TDeviceIdentification}.DeviceIdentification"/>.
        /// </summary>
        uint FieldbusSerialNumber { get; }

        /// <summary>
        /// Gets the product key of the device.
        /// </summary>
        string ProductKey { get; }

        /// <summary>
        /// Gets the partNumber.
        /// </summary>
        uint PartNumber { get; }

        /// <summary>
        /// Gets the device identification.
        /// </summary>
        new ushort DeviceIdentification { get; }
    }
}
