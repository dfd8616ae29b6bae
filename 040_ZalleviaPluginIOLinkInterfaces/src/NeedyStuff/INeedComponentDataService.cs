using System;
using Zallevia.ComponentData.Contract;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// A component data service to manage IO-Link component data.
    /// </summary>
    public interface INeedComponentDataService
    {
        /// <summary>
        /// Gets or sets a function which returns the component data service from a dependency injection container.
        /// </summary>
        Func<IComponentDataService2> ComponentDataService { get; set; }
    }
}
