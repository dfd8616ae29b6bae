using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;
using Zallevia.MyProjects.Facade;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Workflows;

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

        [Fact]
        public async Task AnArchiveEntryTheRepositoryCannotAddIsNotCountedAsInstalled()
        {
            var testFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var root = testFolder.Parent.Parent.Parent.Parent.Parent.FullName;
            var programFolder = Path.Combine(root, "087_ZalleviaToolSuite", "bin", testFolder.Parent.Name, testFolder.Name);

            using (var container = new MemoryStream())
            using (var archiveFile = new MemoryStream())
            {
                // A PLCnext container that names no supported device: the repository cannot file it.
                using (var zip = new ZipArchive(container, ZipArchiveMode.Create, true))
                {
                    Write(zip, "update/bundle.raucb", new byte[] { 9, 9, 9, 9 });
                    Write(zip, "metadata.json", Encoding.UTF8.GetBytes("{\"FormatVersion\":\"1.0\",\"FirmwareVersion\":\"2023.0.1\",\"SupportedDevices\":[],\"ReleaseNotes\":[],\"CompatibilityList\":[]}"));
                }

                using (var zip = new ZipArchive(archiveFile, ZipArchiveMode.Create, true))
                {
                    Write(zip, "plcnext.zip", container.ToArray());
                }

                archiveFile.Position = 0;
                var installedModels = new List<FirmwareModel>();
                var failedEntries = new List<string>();
                using (var archive = new ZipArchive(archiveFile, ZipArchiveMode.Read))
                {
                    await new NotAddableWorkflow().AddFromZipAsync(new Manager(programFolder), archive, installedModels, failedEntries);
                }

                Assert.Empty(installedModels);
                Assert.Equal(new[] { "plcnext.zip" }, failedEntries);
            }
        }

        private sealed class NotAddableWorkflow : InstallFirmwareFromFileWorkflow
        {
            public NotAddableWorkflow()
                : base(null, null)
            {
            }

            public Task AddFromZipAsync(Manager adapterManager, ZipArchive archive, List<FirmwareModel> installedModels, List<string> failedEntries) =>
                AddFirmwareFilesFromZip(adapterManager, archive, new List<AdapterFirmwareInfo>(), installedModels, new List<AdapterFirmwareInfo>(), failedEntries);

            protected override Task<(FirmwareModel Model, FirmwareRepositoryActionResult Result)> AddFirmwareLocallyAsync(AdapterFirmwareInfo info, Stream stream, CancellationToken cancellationToken) =>
                Task.FromResult<(FirmwareModel, FirmwareRepositoryActionResult)>((null, FirmwareRepositoryActionResult.FileNotAddable));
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
