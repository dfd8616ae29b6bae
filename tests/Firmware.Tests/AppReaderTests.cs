using System.IO;
using System.Text;
using Xunit;
using Zallevia.App.Adapter.Reader;

namespace Firmware.Tests
{
    public class AppReaderTests
    {
        [Fact]
        public void Package_hash_is_sha512_of_the_whole_stream_and_gives_a_stable_guid()
        {
            var stream = new MemoryStream(Encoding.ASCII.GetBytes("abc"));
            stream.Position = 2;
            var hash = HashGenerator.ComputeHash(stream);
            Assert.Equal(2, stream.Position);
            Assert.StartsWith("ddaf35a193617aba", hash);
            Assert.Equal(128, hash.Length);
            Assert.Equal(HashGenerator.ComputeGuidFromHash(hash), HashGenerator.ComputeGuidFromHash(hash));
            Assert.Throws<System.ArgumentException>(() => HashGenerator.ComputeGuidFromHash("abc"));
        }
    }
}
