using System.Collections.Concurrent;
using Xunit;
using Zallevia.Plugin.IOLink.Common.Timing;

namespace IoLink.Tests
{
    /// <summary>
    /// 332: the trace display's elapsed-time timer.
    /// </summary>
    public class TraceTimingTests
    {
        [Fact]
        public void TheTimerReportsTheMillisecondsSinceItsStartOnEachTick()
        {
            var ticks = new BlockingCollection<int>();
            using (var timer = new TraceElapsedTimerFactory().Create(ticks.Add))
            {
                timer.Start();
                Assert.True(ticks.TryTake(out var first, 5000));
                Assert.True(first >= 50, $"first tick after {first} ms");
                Assert.True(ticks.TryTake(out var second, 5000));
                Assert.True(second > first);
            }
        }
    }
}
