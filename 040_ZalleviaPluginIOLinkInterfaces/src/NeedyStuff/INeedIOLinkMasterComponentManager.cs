using System;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// A manager for the IO-Link master.
    /// </summary>
    public interface INeedIOLinkMasterComponentManager
    {
        /// <summary>
        /// Gets or sets a function which returns the IO-Link master component manager from a dependency injection container.
        /// </summary>
        Func<IIOLinkMasterManager> IOLinkMasterManager { get; set; }
    }
}
