using System.Collections;
using System.Globalization;
using System.Linq;
using Xunit;
using Zallevia.Tool.Common.DataContainers;
using Zallevia.Tool.Common.Extensions;
using Zallevia.Tool.Common.Interfaces.Types;
using Zallevia.Tool.Common.ValueHandling;
using ToolHashCode = Zallevia.Tool.Common.HashCode;

namespace Sdk.Tests
{
    /// <summary>
    /// 056/057: the tool's common helpers on plain input: hash combining, fraction text, bit masks, buffer containers and
    /// the comparison of localized strings.
    /// </summary>
    public class ToolCommonHelperTests
    {
        [Fact]
        public void ANullValueDoesNotWipeTheEarlierValuesOfACombinedHash()
        {
            Assert.NotEqual(ToolHashCode.Combine("a", null), ToolHashCode.Combine("b", null));
        }

        [Fact]
        public void AFractionOfZerosIsCutToTwoZeros()
        {
            Assert.Equal("00", CommonValueKnowledge.ClearFloatingPointNumberInFragment("0000", CultureInfo.InvariantCulture));
            Assert.Equal("2.50", CommonValueKnowledge.ClearFloatingPointNumberInFragment("2.5000", CultureInfo.InvariantCulture));
        }

        [Fact]
        public void AMaskOnTrueBitsClearsItsRange()
        {
            var mask = new BitArray(8).CreateFittingBitMask(2, 3, true);
            Assert.Equal(new[] { true, true, false, false, false, true, true, true }, mask.Cast<bool>());
        }

        [Fact]
        public void TheContentOfABufferCannotBeChangedThroughItsResult()
        {
            var buffer = new DataContainerBuffer("file", new byte[] { 1, 2 });
            buffer.GetContent()[0] = 9;
            Assert.Equal(new byte[] { 1, 2 }, buffer.GetContent());
        }

        [Fact]
        public void AnEmptyAndAMissingTranslationListCompareEqualBothWays()
        {
            var empty = new LocalizedString("text", new (CultureInfo, string)[0]);
            var none = new LocalizedString("text");
            Assert.True(empty.Equals(none, System.StringComparison.Ordinal));
            Assert.True(none.Equals(empty, System.StringComparison.Ordinal));
        }
    }
}
