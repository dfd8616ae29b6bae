using Xunit;
using CloudBufferBuilder = Zallevia.Cloud.Interfaces.BufferBuilder;
using MyPSBufferBuilder = Zallevia.MyPS.HttpClient.Streaming.BufferBuilder;

namespace Cloud.Tests
{
    public class BufferBuilderTests
    {
        [Fact]
        public void AppendAfterToBufferAddsToTheEnd()
        {
            using (var buffer = new MyPSBufferBuilder())
            {
                buffer.Append(new byte[] { 1, 2, 3 });
                buffer.ToBuffer();
                buffer.Append(new byte[] { 4 });
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, buffer.ToBuffer());
            }
        }

        [Fact]
        public void CloudBuffer_AppendAfterToBufferAddsToTheEnd()
        {
            using (var buffer = new CloudBufferBuilder())
            {
                buffer.Append(new byte[] { 1, 2, 3 });
                buffer.ToBuffer();
                buffer.Append(new byte[] { 4 });
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, buffer.ToBuffer());
            }
        }

        [Fact]
        public void CloudBuffer_DisposeWithoutToBufferSucceeds()
        {
            using (var buffer = new CloudBufferBuilder())
            {
                buffer.Append(new byte[] { 1, 2, 3 });
            }
        }
    }
}
