using Xunit;
using Zallevia.Firmware.Adapter.Ffwu;
using Zallevia.Package.Adapter.Reader;

namespace Firmware.Tests
{
    /// <summary>
    /// The FFWU reader (110) reads the head of a .ffwu file.
    /// </summary>
    public class FfwuReaderTests
    {
        [Fact]
        public void An_empty_whitelist_element_is_read_as_an_empty_whitelist()
        {
            var file = PackageFiles.Ffwu(PackageFiles.Folder(), "5", "<whitelist />");

            var (info, result) = new FfwuReader().Read(file);

            Assert.Equal(ReaderResult.Success, result);
            Assert.Equal("2.1.0", info.Version);
            Assert.Empty(Assert.IsType<CompositeMetadata>(info.Metadata.Entries["whitelist"]).Entries);
        }
    }
}
