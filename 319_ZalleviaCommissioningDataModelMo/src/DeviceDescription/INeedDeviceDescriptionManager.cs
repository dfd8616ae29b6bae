using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.DeviceDescription
{
    /// <summary>
    /// Needs the Interface to Device Description Manager.
    /// If accessed over this interface, the device description manager is created on demand
    /// </summary>
    public interface INeedDeviceDescriptionManager
    {
        /// <summary>
        /// Gets or sets the device description manager.
        /// </summary>
        /// <value>
        /// The device description manager.
        /// </value>
        Func<IDeviceDescriptionManager> DeviceDescriptionManager { get; set; }
    }
}
