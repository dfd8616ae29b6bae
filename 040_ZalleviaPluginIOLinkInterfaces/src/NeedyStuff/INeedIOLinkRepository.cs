using System;
using Zallevia.ComponentData.Contract.Device;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// An IO-Link repository for getting information about IO-Link devices.
    /// </summary>
    public interface INeedIOLinkRepository
    {
        /// <summary>
        /// Gets or sets a function which returns the IO-Link repository from a dependency injection container.
        /// </summary>
        Func<IDeviceRepository> IOLinkRepository { get; set; }
    }
}
