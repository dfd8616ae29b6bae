using System.IO;
using System.Threading.Tasks;
using Xunit;
using Zallevia.FunctionTool.IOLinkServices.IO;

namespace IoLink.Tests
{
    public class IOExtensionsTests
    {
        [Fact]
        public async Task SavingAStreamWritesItsDataIntoTheFile()
        {
            var content = new byte[] { 1, 2, 3 };
            var dir = new MemoryDirectoryInfo("repository");

            var file = await IOExtensions.SaveAsync(dir, new MemoryStream(content), "data.bin");

            Assert.Equal(content, IOExtensions.ReadBytes(file));
        }
    }
}
