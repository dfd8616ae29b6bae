using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's firmware transfer (171) takes its readers from the running program's folder (FirmwareAdapterManager):
    /// the build folders of the suite program (087) and of the REST server (127) hold the reader that unpacks a PLCnext
    /// container, so the bundle inside it is sent.
    /// </summary>
    public class FirmwareReaderTests
    {
        [Theory]
        [InlineData("087_ZalleviaToolSuite")]
        [InlineData("127_ZalleviaToolSuiteRest")]
        public void TheProgramsFolderHoldsTheReaderOfAPlcNextContainer(string program)
        {
            var testFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = testFolder.Parent.Parent.Parent.Parent.Parent.FullName;
            var programFolder = Path.Combine(root, program, "bin", testFolder.Parent.Name, testFolder.Name);

            using (var container = new MemoryStream())
            {
                using (var zip = new ZipArchive(container, ZipArchiveMode.Create, true))
                {
                    Write(zip, "update/bundle.raucb", new byte[] { 9, 9, 9, 9 });
                    Write(zip, "metadata.json", Encoding.UTF8.GetBytes("{\"FirmwareVersion\":\"2023.0.1\"}"));
                }

                container.Position = 0;
                var reader = Assert.Single(new Manager(programFolder).GetMatchingFirmwareReaders(container, "plcnext.zip").OfType<IFirmwareReader2>());
                container.Position = 0;
                var bundle = new MemoryStream();
                reader.GetStream(container).CopyTo(bundle);
                Assert.Equal(new byte[] { 9, 9, 9, 9 }, bundle.ToArray());
            }
        }

        private static void Write(ZipArchive zip, string name, byte[] data)
        {
            using (var stream = zip.CreateEntry(name).Open())
            {
                stream.Write(data, 0, data.Length);
            }
        }
    }
}
