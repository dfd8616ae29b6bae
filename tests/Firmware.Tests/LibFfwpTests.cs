using System.IO;
using System.Linq;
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
    
        [Fact]
        public void A_package_with_an_image_is_read_from_a_stream_and_a_damaged_one_refused()
        {
            using (var stream = File.OpenRead(PackageFiles.Ffwp(PackageFiles.Folder(), false, (8321, 1))))
            {
                var image = cFFWPContainer.GenerateFFWPFromStream(stream).pImages.Single().pImageMeta;
                Assert.Equal(new byte[] { 7, 7 }, image.pUpdateProcedureMeta.pData);
                Assert.Equal(8321u, ((libFFWP.Image.Compatibility.cFFWPImageCompatibilityListEntryMCHV)image.pCompatibilityList.pCompatibilityList.Single()).cModuleCode);
            }
            // 251's firmware update and check refuse a package that can't be read
            using (var stream = File.OpenRead(PackageFiles.Ffwp(PackageFiles.Folder(), true, (8321, 1))))
                Assert.ThrowsAny<InvalidDataException>(() => cFFWPContainer.GenerateFFWPFromStream(stream));
        }
    }
}
