// Creates the watch list manager of a workspace (implemented by WatchlistFactory, used by the tool view service).
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public interface IWatchlistFactory
    {
        IWatchListManager CreateManager(ISelectedDeviceProvider deviceProvider);
    }
}
