using System;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// A process data manager handler.
    /// </summary>
    public interface INeedProcessDataManager
    {
        /// <summary>
        /// Gets or sets a function which returns the process data manage from a dependency injection container.
        /// </summary>
        Func<IProcessDataManager> ProcessDataManager { get; set; }
    }
}
