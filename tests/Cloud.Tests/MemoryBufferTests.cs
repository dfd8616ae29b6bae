using Xunit;
using Zallevia.Cloud.Interfaces;

namespace Cloud.Tests
{
    public class MemoryBufferTests
    {
        [Fact]
        public void LengthAndReopenedStreamHoldOnlyTheWrittenBytes()
        {
            var buffer = new MemoryBuffer();
            using (var s = buffer.Open())
            {
                s.Write(new byte[] { 1, 2, 3 }, 0, 3);
            }
            Assert.Equal(3, buffer.Length);
            using (var s = buffer.Open())
            {
                Assert.Equal(3, s.Length);
            }
        }
    }
}
