/*
 * Builds the CPX-AP watchlist manager for a device provider and ties its data model source to
 * whichever device is currently selected. The injected callback then resolves the manager's
 * dependencies, and the manager is handed to the shared serializer.
 */
using System;
using System.Linq;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class WatchlistFactory : IWatchlistFactory
    {
        private readonly WatchlistConfigurationSerializer _serializer;
        private readonly Action<object> _resolveNeeds;

        public WatchlistFactory(WatchlistConfigurationSerializer serializer, Action<object> resolveNeeds)
        {
            _serializer = serializer;
            _resolveNeeds = resolveNeeds;
        }

        public IWatchListManager CreateManager(ISelectedDeviceProvider deviceProvider)
        {
            // DataModels is a delegate run on each call, so the manager sees the device selected
            // at that moment: with no device it gets an empty sequence, otherwise a one-element
            // sequence holding that device's data model.
            var manager = new CpxApWatchListManager(deviceProvider)
            {
                DataModels = () =>
                {
                    if (deviceProvider.GetSelectedDevice() == null)
                    {
                        return Enumerable.Empty<IDataModel>();
                    }

                    var result = Enumerable.Repeat(deviceProvider.GetSelectedDevice().DeviceDataModel, 1);

                    return result;
                }
            };

            // Dependencies are resolved before the serializer receives the manager. Each call
            // overwrites the serializer's WatchlistManager, so the serializer refers to the
            // manager created most recently.
            _resolveNeeds(manager);

            _serializer.WatchlistManager = manager;

            return manager;
        }
    }
}
