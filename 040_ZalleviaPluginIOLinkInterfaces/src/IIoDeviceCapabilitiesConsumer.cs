using System;

namespace Zallevia.Plugin.IOLink.Interfaces
{
    /// <summary>
    /// A handler for the IO-Link device capabilities.
    /// </summary>
    public interface IIoDeviceCapabilitiesConsumer
    {
        /// <summary>
        /// Gets or sets a function to get the IO-Link device capabilities.
        /// </summary>
        Func<IoDeviceCapabilities> GetCurrentCapabilities { get; set; }
    }
}
