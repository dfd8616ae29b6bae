using Xunit;
using Zallevia.Scan.Protocol.WAY;

namespace Scan.Tests
{
    public class WhereAreYouTests
    {
        [Fact]
        public void Scan_without_the_native_search_library_finishes_at_once_as_cancelled()
        {
            var way = new WhereAreYou(false);
            ScanFinishedEventArgs finished = null;
            way.ScanFinished += (s, e) => finished = e;
            way.Scan(2000);
            Assert.NotNull(finished);
            Assert.True(finished.Cancelled);
            Assert.False(way.Scanning);
        }
    }
}
