using System;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList
{
    /// <summary>
    /// A factory is injected so that the manager is resolved after it has been created.
    /// </summary>
    public interface INeedWatchListManager
    {
        /// <summary>
        /// DI property that is injected by the OrgModelManager after they were created.
        /// </summary>
        Func<IWatchListManager> WatchListManager { get; set; }
    }
}
