using System;
using System.IO;
using System.IO.Compression;
using Xunit;
using Zallevia.Scan.FESF.Firmware;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: the FESF firmware file's application, as FirmwareLoader keeps it and FirmwareHandler sends it.
    /// </summary>
    public class FesfApplicationTests
    {
        [Fact]
        public void An_application_unpacks_to_its_image_followed_by_its_index()
        {
            string data;
            using (var packed = new MemoryStream())
            {
                using (var gzip = new GZipStream(packed, CompressionMode.Compress, true))
                    gzip.Write(new byte[] { 1, 2, 3 }, 0, 3);
                data = Convert.ToBase64String(packed.ToArray());
            }

            Assert.Equal(new byte[] { 1, 2, 3, 7, 0, 0, 0 }, new Application(data, 4, 7, true).GetApplicationData());
        }
    }
}
