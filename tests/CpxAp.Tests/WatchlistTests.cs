using System.Collections.Generic;
using Xunit;
using Zallevia.Plugin.CPX_AP.Data.Serialization;

namespace CpxAp.Tests
{
    public class WatchlistTests
    {
        private class Watchlist : IPersistable<Dictionary<ushort, IEnumerable<string>>>
        {
            public Dictionary<ushort, IEnumerable<string>> Data { get; set; } = new Dictionary<ushort, IEnumerable<string>>();

            public Dictionary<ushort, IEnumerable<string>> GetData() => Data;

            public void SetData(Dictionary<ushort, IEnumerable<string>> data) => Data = data;
        }

        [Fact]
        public void SavedWatchlist_IsHandedToTheWatchlistOfTheLoadedProject()
        {
            var saving = new WatchlistConfigurationSerializer { WatchlistManager = new Watchlist { Data = { [3] = new[] { "P1", "P7" } } } };
            var dataSet = saving.Serialize();

            var loading = new WatchlistConfigurationSerializer();
            Assert.True(loading.CanDeserialize(dataSet));
            loading.Deserialize(dataSet);
            var watchlist = new Watchlist();
            loading.WatchlistManager = watchlist;

            Assert.Equal(new[] { "P1", "P7" }, watchlist.Data[3]);
        }

        [Fact]
        public void SavedWatchlist_KeepsSignalNamesWithNonAsciiCharacters()
        {
            var saving = new WatchlistConfigurationSerializer { WatchlistManager = new Watchlist { Data = { [1] = new[] { "Drücken_1" } } } };
            var dataSet = saving.Serialize();

            var loading = new WatchlistConfigurationSerializer();
            var watchlist = new Watchlist();
            loading.WatchlistManager = watchlist;
            loading.Deserialize(dataSet);

            Assert.Equal(new[] { "Drücken_1" }, watchlist.Data[1]);
        }
    }
}
