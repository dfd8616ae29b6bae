using System;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// Defines that the class needs a device description manager.
    /// </summary>
    public interface INeedDeviceDescriptionManager
    {
        /// <summary>
        /// Gets or sets a function which returns the IO-Link device description manager from a parent dependency injection container.
        /// </summary>
        Func<IDeviceDescriptionManager> DeviceDescriptionManager { get; set; }
    }
}
