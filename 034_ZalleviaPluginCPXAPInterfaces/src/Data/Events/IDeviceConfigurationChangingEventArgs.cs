using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Events
{
    /// <summary>
    /// Interface for the device configuration arguments.
    /// </summary>
    public interface IDeviceConfigurationChangingEventArgs
    {
        /// <summary>
        /// Gets the devices.
        /// </summary>
        IReadOnlyCollection<IApDevice> Devices { get; }

        /// <summary>
        /// Gets or sets a value indicating whether to deny the configuration changes.
        /// </summary>
        bool Deny { get; set; }
    }
}
