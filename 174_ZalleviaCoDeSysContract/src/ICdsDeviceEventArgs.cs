using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Event argument for one device event.
    /// </summary>
    public interface ICdsDeviceEventArgs
    {
        /// <summary>
        /// Gets the handle of the project.
        /// </summary>
        int ProjectHandle { get; }

        /// <summary>
        /// Gets the object unique identifier.
        /// </summary>
        Guid ObjectGuid { get; }

        /// <summary>
        /// Gets the device.
        /// </summary>
        DeviceIdentification? Device { get; }
    }
}
