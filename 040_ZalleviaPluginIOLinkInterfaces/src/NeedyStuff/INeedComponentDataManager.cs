using System;
using Zallevia.Plugin.IOLink.Interfaces.ComponentData;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// A component data manager.
    /// </summary>
    public interface INeedComponentDataManager
    {
        /// <summary>
        /// Gets or sets the component data manager.
        /// </summary>
        Func<IComponentDataManager> ComponentDataManager { get; set; }
    }
}
