// Written for this build: creates the watch list manager of a workspace (implemented by WatchlistFactory, used by 038).
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public interface IWatchlistFactory
    {
        IWatchListManager CreateManager(ISelectedDeviceProvider deviceProvider);
    }
}
