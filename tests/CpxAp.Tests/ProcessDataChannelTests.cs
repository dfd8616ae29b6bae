using Xunit;
using Zallevia.Plugin.CPX_AP.Data;

namespace CpxAp.Tests
{
    public class ProcessDataChannelTests
    {
        [Fact]
        public void AnEmptyForceValueLeavesTheOutputShown()
        {
            var channel = new ProcessDataChannel(null);

            channel.SetForceValue(new byte[0]);

            Assert.False(channel.IsForced);
            Assert.Same(channel.ValueOut, channel.GetEffectiveValueOut());
        }
    }
}
