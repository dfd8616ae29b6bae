using System;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.App.Adapter.PLCNext;
using Zallevia.App.Adapter.Reader;
using Zallevia.AppAdapter;
using Zallevia.Package.Adapter.Reader;

namespace PlcNext.Tests
{
    /// <summary>
    /// Parts 102 and 165: reading PLCnext app packages (zip packages the tests make) and picking the
    /// app readers for a file through the adapter manager.
    /// </summary>
    public class AppAdapterTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "plcnext-apps-" + Guid.NewGuid().ToString("N"));

        public AppAdapterTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void AppReader_ReadsTheAppInfo_WithTheProductGroupAndTypeCodes()
        {
            var package = AppPackages.Create(AppPackages.AppInfo("60002172000551"), "app/app_info.json");
            var (info, result) = new AppReader().Read(new MemoryStream(package), "demo.app");

            Assert.Equal(ReaderResult.Success, result);
            Assert.Equal("Demo app", info.Name);
            Assert.Equal("60002172000551", info.Identifier);
            Assert.Equal("1.2.3", info.Version);
            Assert.Equal("Maker", info.Manufacturer);
            Assert.Equal("demo.app", info.FileName);
            Assert.Equal("2023.0", info.MinFirmwareVersion);
            Assert.Equal("2023.0", info.Metadata.Entries["MinFirmwareVersion"].GetMetadata());
            Assert.Equal(new[] { "CEPE-H8GB-128GB-M1", "CEPE-H16GB-256GB-M1" }, info.ProductIdentifiers.Select(p => p.TypeCode));
            Assert.All(info.ProductIdentifiers, p => Assert.Equal("CEPE", p.ProductGroup));
            Assert.Equal(Crc32.GetFromStream(new MemoryStream(package)), info.Checksum);
            Assert.Equal(HashGenerator.ComputeGuidFromHash(info.Hash), info.UniqueId);
        }

        [Fact]
        public void AppReader_RefusesPackagesWithoutAppInfo_OrWithoutManufacturer()
        {
            var reader = new AppReader();
            var missing = Assert.Throws<Exception>(() => reader.Read(new MemoryStream(AppPackages.Create(null)), "demo.app"));
            Assert.Equal("Incompatible application", missing.Message);

            var invalid = Assert.Throws<Exception>(() => reader.Read(new MemoryStream(AppPackages.Create(AppPackages.AppInfo("1", manufacturer: ""))), "demo.app"));
            Assert.Equal("'manufacturer' of app must not be null or empty", invalid.InnerException.Message);

            var withoutGroup = reader.Read(new MemoryStream(AppPackages.Create(AppPackages.AppInfo("1", target: "AXC-F-2152"))), "demo.app").Item1;
            Assert.Null(Assert.Single(withoutGroup.ProductIdentifiers).ProductGroup);

            Assert.False(reader.Validate(new MemoryStream(AppPackages.Create(null)), "demo.app"));
            Assert.False(reader.Validate(new MemoryStream(new byte[] { 1, 2, 3 }), "demo.app"));
            Assert.False(reader.Validate(new MemoryStream(AppPackages.Create(AppPackages.AppInfo("1"))), "demo.zip"));
        }

        [Fact]
        public void Manager_PicksThePlcnextReaderForAnAppPackage_AndReadsItsInfo()
        {
            var appFile = Path.Combine(_folder, "demo.app");
            File.WriteAllBytes(appFile, AppPackages.Create(AppPackages.AppInfo("60002172000551")));
            var otherFile = Path.Combine(_folder, "demo.zip");
            File.WriteAllBytes(otherFile, AppPackages.Create(AppPackages.AppInfo("60002172000551")));

            var manager = new Manager(Path.GetDirectoryName(typeof(AppReader).Assembly.Location));
            var reader = Assert.Single(manager.GetMatchingAppReaders(appFile));
            Assert.IsType<AppReader>(reader);
            Assert.Empty(manager.GetMatchingAppReaders(otherFile));
            Assert.Single(manager.GetMatchingAppReaders(new MemoryStream(File.ReadAllBytes(appFile)), "demo.app"));

            var (info, result) = manager.GetAppInfo(reader, appFile);
            Assert.Equal(ReaderResult.Success, result);
            Assert.Equal("60002172000551", info.Identifier);
            Assert.Equal(appFile, info.FilePath);
        }
    }
}
