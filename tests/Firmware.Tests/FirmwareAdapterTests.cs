using System;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;
using Zallevia.Package.Adapter.Reader;

namespace Firmware.Tests
{
    /// <summary>
    /// The firmware adapter manager (173) loads the reader plug-ins from the folder it is given, as
    /// the suite does with its own folder; each reader reads a package written in its format.
    /// </summary>
    public class FirmwareAdapterTests
    {
        private static readonly Manager Manager = new Manager(AppDomain.CurrentDomain.BaseDirectory);
        private readonly string _folder = PackageFiles.Folder();

        private static (AdapterFirmwareInfo Info, ReaderResult Result, IFirmwareReader Reader) ReadThroughManager(string file)
        {
            var reader = Assert.Single(Manager.GetMatchingFirmwareReaders(file));
            var (info, result) = Manager.GetFirmwareInfo(reader, file);
            return (info, result, reader);
        }

        [Fact]
        public void Manager_loads_every_reader_plugin_and_picks_the_one_for_a_file()
        {
            var readerTypes = Manager.GetMatchingFirmwareReaders().Select(r => r.GetType().Name).ToList();
            Assert.Contains("FfwuReader", readerTypes);
            Assert.Contains("FfwuReaderNextGen", readerTypes);
            Assert.Contains("IolfwReader", readerTypes);
            Assert.Contains("ZipReader", readerTypes);
            Assert.Contains("Reader", readerTypes);
            Assert.Contains("FfwpReader", readerTypes);
            Assert.Contains("PckReader", readerTypes);

            var file = PackageFiles.Ffwu(_folder, "5");
            var (info, result, reader) = ReadThroughManager(file);
            Assert.Equal("FfwuReader", reader.GetType().Name);
            Assert.Equal(ReaderResult.Success, result);
            Assert.Equal("2.1.0", info.Version);
            Assert.Equal(file, info.FilePath);
            Assert.Equal(new[] { "CECC-LK", "CECC-S" }, info.ProductIdentifiers.Select(p => p.TypeCode));
            Assert.Equal(Crc32.GetFromStream(new MemoryStream(File.ReadAllBytes(file))), info.Checksum);

            // From a stream, the file name decides the candidates and the content the match.
            using (var stream = File.OpenRead(file))
            {
                Assert.Equal("FfwuReader", Assert.Single(Manager.GetMatchingFirmwareReaders(stream, "other.ffwu")).GetType().Name);
                Assert.Empty(Manager.GetMatchingFirmwareReaders(stream, "other.pck"));
            }
        }

        [Fact]
        public void Ffwu_rules_unknown_family_and_cpx_whitelist()
        {
            var (info, result, _) = ReadThroughManager(PackageFiles.Ffwu(_folder, "999"));
            Assert.Equal(ReaderResult.DeviceFamilyNotFound, result);
            Assert.Empty(info.ProductIdentifiers);

            var cpx = PackageFiles.Ffwu(_folder, "6", "<whitelist><device key=\"module.code\" match=\"221\" /></whitelist>");
            var reader = Assert.Single(Manager.GetMatchingFirmwareReaders(cpx));
            Assert.Throws<Exception>(() => Manager.GetFirmwareInfo(reader, cpx));
        }

        [Fact]
        public void Iolfw_package_gives_version_crc_and_iolink_metadata()
        {
            var (info, result, _) = ReadThroughManager(PackageFiles.Iolfw(_folder));
            Assert.Equal(ReaderResult.Ok, result);
            Assert.Equal("1.3.0", info.Version);
            Assert.Equal(305419896u, info.Checksum);
            Assert.Equal("333", info.Metadata.Entries["VendorId"].GetMetadata());
            Assert.Equal("0x0102*,0x0103*", info.Metadata.Entries["HardwareIdKeys"].GetMetadata());
            Assert.Equal("True", info.Metadata.Entries["PasswordRequired"].GetMetadata());
            Assert.Equal("New sensor firmware", info.Localizations.Single().LocalizationEntry["en"]);
        }

        [Fact]
        public void PlcNext_zip_gives_devices_notes_and_compatibility_and_rejects_format_2()
        {
            var (info, result, _) = ReadThroughManager(PackageFiles.PlcNextZip(_folder, "1.2"));
            Assert.Equal(ReaderResult.Success, result);
            Assert.Equal("2023.0.1", info.Version);
            Assert.Equal("AXC F 2152", info.ProductIdentifiers.Single().TypeCode);
            Assert.Equal("de", info.Localizations.Single().Language.Name);
            var compatibilities = Assert.IsType<ListMetadata>(info.Metadata.Entries["Compatibilities"]);
            Assert.Equal("DeviceParameter=HardwareVersion; Constraint=>=2", compatibilities.GetMetadata());

            var newer = PackageFiles.PlcNextZip(PackageFiles.Folder(), "2.0");
            var reader = Assert.Single(Manager.GetMatchingFirmwareReaders(newer));
            var error = Assert.Throws<Exception>(() => Manager.GetFirmwareInfo(reader, newer));
            Assert.IsType<ArgumentOutOfRangeException>(error.InnerException);
        }

        [Fact]
        public void PlcNext_zip_gives_the_firmware_transfer_the_bundle_inside_it()
        {
            // as the suite's firmware transfer (171) looks for the reader that unpacks the container
            using (var stream = File.OpenRead(PackageFiles.PlcNextZip(_folder, "1.2")))
            {
                var reader = Assert.Single(Manager.GetMatchingFirmwareReaders(stream, "plcnext.zip").OfType<IFirmwareReader2>());
                stream.Position = 0;
                var bundle = new MemoryStream();
                reader.GetStream(stream).CopyTo(bundle);
                Assert.Equal(new byte[] { 9, 9, 9, 9 }, bundle.ToArray());
            }
        }

        [Fact]
        public void Cpx_profinet_fb4x_file_maps_device_family_to_product()
        {
            var (info, result, reader) = ReadThroughManager(PackageFiles.Fb4x(_folder, ".fb45f", "32"));
            Assert.Equal("Reader", reader.GetType().Name);
            Assert.Equal(ReaderResult.Success, result);
            Assert.Equal("1.4.2", info.Version);
            Assert.Equal("CPX-FB45", info.ProductIdentifiers.Single().TypeCode);
            Assert.Equal("Neu", info.Localizations.Single().LocalizationEntry["releasenotes"]);

            var (_, unknown, _) = ReadThroughManager(PackageFiles.Fb4x(PackageFiles.Folder(), ".fb43f", "77"));
            Assert.Equal(ReaderResult.InvalidData, unknown);
        }

        [Fact]
        public void Ffwp_container_gives_modules_version_and_release_notes_and_checks_crc()
        {
            var file = PackageFiles.Ffwp(_folder, false, (8321, 1), (8321, 2), (8322, 3));
            var (info, result, _) = ReadThroughManager(file);
            Assert.Equal(ReaderResult.Success, result);
            Assert.Equal("1.2.3", info.Version);
            Assert.Equal(new[] { "CPX-AP-I-PN-M12", "CPX-AP-I-PB-M12" }, info.ProductIdentifiers.Select(p => p.TypeCode));
            Assert.Equal("1, 2", ((CompositeMetadata)((CompositeMetadata)info.Metadata.Entries["imageMetadata0"]).Entries["moduleCodes"]).Entries["8321"].GetMetadata());
            var notes = info.Localizations.First(l => l.Language.Name == "en").LocalizationEntry["releasenotes"];
            Assert.Contains("hardware revision 1, 2", notes);
            Assert.Contains("hardware revision 3", notes); // each module's note is kept

            var corrupt = PackageFiles.Ffwp(PackageFiles.Folder(), true, (8321, 1));
            var reader = Assert.Single(Manager.GetMatchingFirmwareReaders(corrupt));
            Assert.Throws<Exception>(() => Manager.GetFirmwareInfo(reader, corrupt));
        }

        [Fact]
        public void Pck_package_reads_products_from_fas_block_or_from_the_noc()
        {
            var (info, result, _) = ReadThroughManager(PackageFiles.Pck(_folder, "CMMT-AS-XX", true));
            Assert.Equal(ReaderResult.Success, result);
            var pck = Assert.IsType<Zallevia.Firmware.Adapter.PCK.AdapterFirmwareInfo>(info);
            Assert.Equal("3.7", pck.Version);
            Assert.Equal(2u, pck.BlockCount);
            Assert.Equal("CMMT-AS-C2-3A-PN-S1", pck.ProductIdentifiers.Single().TypeCode);
            Assert.Equal("Motor control improved", pck.GetReleaseNotes("en"));

            var (legacy, _, _) = ReadThroughManager(PackageFiles.Pck(PackageFiles.Folder(), "CMMT-AS-EC", false));
            Assert.Equal(5, legacy.ProductIdentifiers.Count);
            Assert.All(legacy.ProductIdentifiers, p => Assert.EndsWith("-EC-S1", p.TypeCode));

            // no file blocks at all: the products still come from the NOC
            var (bare, _, _) = ReadThroughManager(PackageFiles.Pck(PackageFiles.Folder(), "CMMT-AS-EC", false, withApp: false));
            Assert.Equal(5, bare.ProductIdentifiers.Count);

            var unknown = PackageFiles.Pck(PackageFiles.Folder(), "OTHER", false);
            var reader = Assert.Single(Manager.GetMatchingFirmwareReaders(unknown));
            Assert.Throws<ArgumentException>(() => Manager.GetFirmwareInfo(reader, unknown));
        }
    }
}
