using System.Text;
using Zallevia.Engp.Parser;
using Xunit;

namespace Engp.Tests
{
    public class EngpFrameAnalyzerTests
    {
        [Fact]
        public void AFrameWithoutTheVersionTerminatorGivesNoVersion()
        {
            Assert.False(new EngpFrameAnalyzer().TryParseEngpVersion(Encoding.ASCII.GetBytes("BIN/1.1"), out _));
        }
    }
}
