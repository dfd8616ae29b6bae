using System.IO;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Cloud.Interfaces;

namespace Cloud.Tests
{
    public class BufferedFileStreamTests
    {
        [Fact]
        public async Task CopyToAsyncDeliversTheBufferedBytes()
        {
            using (var buffered = new BufferedFileStream(new MemoryStream(new byte[] { 4, 5, 6 })))
            {
                var target = new MemoryStream();
                await buffered.CopyToAsync(target);
                Assert.Equal(new byte[] { 4, 5, 6 }, target.ToArray());
            }
        }
    }
}
