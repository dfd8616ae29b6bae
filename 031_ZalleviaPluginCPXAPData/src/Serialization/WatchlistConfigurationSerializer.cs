/*
 * Saves and restores watchlist contents, a map from ushort keys to string lists, as a UTF-8 JSON
 * data set named WatchlistConfiguration. Deserialize keeps the loaded map and pushes it to the
 * watchlist manager if one is set. Assigning a manager later pushes the kept map at that point, so
 * loading and assigning can happen in either order. Serialize takes the manager's live data first,
 * then the kept map, and writes an empty object when neither exists.
 */
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Data.DataStore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.ToolData.Contract;


namespace Zallevia.Plugin.CPX_AP.Data.Serialization
{
    public class WatchlistConfigurationSerializer
    {
        private const string WatchlistConfigurationIdentifier = "WatchlistConfiguration";
        public IPersistable<Dictionary<ushort, IEnumerable<string>>> WatchlistManager
        {
            get
            {
                return _watchlistManager;
            }
            set
            {
                // Reassigning the same instance does nothing, so the kept map is not pushed again.
                if (value == _watchlistManager ) { return; }
                _watchlistManager = value;
                UpdateWatchlistManagerData(); 
            }
        }
        private IPersistable<Dictionary<ushort, IEnumerable<string>>> _watchlistManager;
        private Dictionary<ushort, IEnumerable<string>> _persistentWatchlist;
        private static readonly ILogAdapter Logger = Zallevia.Common.Contract.Log.LogInstances.Manager.GetLogger("WatchlistConfigurationSerializer");

        public bool CanDeserialize(IDataSet dataSet)
        {
            // Matching uses the identifier alone, and the json format tag is not checked.
            return WatchlistConfigurationIdentifier == dataSet.Identifier;
        }
        public IDataSet Serialize()
        {
            // An empty dictionary serializes to {}, so a data set is still produced when there is
            // no manager and nothing has been loaded.
            IDictionary<ushort, IEnumerable<string>> watchlist = ImmutableDictionary<ushort, IEnumerable<string>>.Empty;
            if (WatchlistManager != null)
            {
                watchlist = WatchlistManager.GetData();
            }    
            else if (_persistentWatchlist != null)
            {
                watchlist = _persistentWatchlist;
            }

            // UTF-8 encoding keeps any non-ASCII character in a signal name, so such names
            // round-trip.
            string json = JsonConvert.SerializeObject(watchlist);

            return new DataSet<byte[]>(WatchlistConfigurationIdentifier, "json", Guid.Empty, DataScope.Global)
            {
                Content = Encoding.UTF8.GetBytes(json)
            };
        }

        public void Deserialize(IDataSet dataSet)
        {
            using (StreamReader sr = new StreamReader(dataSet.CreateDataStream()))
            {
                try
                {
                    // deserialize
                    var watchlist = JsonConvert.DeserializeObject<Dictionary<ushort, IEnumerable<string>>>(sr.ReadToEnd());

                    _persistentWatchlist = watchlist;
                    WatchlistManager?.SetData(watchlist);
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception deserializing Watchlist configuration. Watchlist will be reset to default.", ex);
                }
            }
        }

        private void UpdateWatchlistManagerData()
        {
            // A kept map that is missing or empty is not pushed, so a new manager keeps its own
            // data until something non-empty has been loaded.
            if (_watchlistManager != null && _persistentWatchlist != null && _persistentWatchlist.Any())
            {
                _watchlistManager.SetData(_persistentWatchlist);
            }
        }
    }
}
