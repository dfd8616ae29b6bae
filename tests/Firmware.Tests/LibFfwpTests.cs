using System.IO;
using Xunit;
using libFFWP;
using libFFWP.Container;
using libFFWP.FFWP_Types;

namespace Firmware.Tests
{
    public class LibFfwpTests
    {
        [Fact]
        public void Ffwp_file_parses_into_container_meta_and_checks_its_crc()
        {
            var file = PackageFiles.Ffwp(PackageFiles.Folder(), false, false);
            var container = cFFWPContainer.GenerateFFWPFromFile(file);
            Assert.NotNull(container.pContainerMeta);
            Assert.Equal("FFWP", container.pContainerMeta.strPreamble);
            Assert.Equal(0u, container.pContainerMeta.iImagesCount);
            Assert.Equal("v0.1.0", container.pContainerMeta.strFFWPVersion);
            Assert.Equal("Container", container.pContainerMeta.strDescription);
            Assert.Equal("Zallevia", container.pContainerMeta.strPublisher);
            Assert.Empty(container.pImages);

            var corrupt = PackageFiles.Ffwp(PackageFiles.Folder(), true, false);
            Assert.Equal(libFFWPErrors.FFWP_CRC_ERROR, new cFFWPContainer().ParseFFWPFromFile(corrupt));
        }
    }
}
