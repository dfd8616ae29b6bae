using Xunit;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;

namespace Commissioning.Tests
{
    // 311: text headers without a text hash and compare like any other equal headers.
    public class TextListGroupingControlHeaderTests
    {
        [Fact]
        public void HeadersWithoutText_HashAlike()
        {
            var first = new TextListGroupingControlHeader(null);
            var second = new TextListGroupingControlHeader(null);

            Assert.True(first.Equals(second));
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
        }

        [Fact]
        public void HeadersWithoutText_CompareEqual()
        {
            var first = new TextListGroupingControlHeader(null);
            var second = new TextListGroupingControlHeader(null);

            Assert.Equal(0, first.CompareTo(second));
            Assert.Equal(0, second.CompareTo(first));
            Assert.True(new TextListGroupingControlHeader("a").CompareTo(first) > 0);
        }
    }
}
