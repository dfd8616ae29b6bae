using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Cloud.Interfaces;
using MyPSBufferedFileStream = Zallevia.MyPS.HttpClient.Streaming.BufferedFileStream;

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

        [Fact]
        public void MyPSStream_DisposedAsAStream_RemovesItsTemporaryFile()
        {
            var buffered = new MyPSBufferedFileStream(new MemoryStream(new byte[] { 4, 5, 6 }));
            string file = buffered.Name;
            using (Stream stream = buffered)
            {
                Assert.True(File.Exists(file));
            }

            Assert.True(SpinWait.SpinUntil(() => !File.Exists(file), TimeSpan.FromSeconds(20)), file + " is still there");
        }
    }
}
