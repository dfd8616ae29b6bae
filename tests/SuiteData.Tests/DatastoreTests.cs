using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Migration;

namespace SuiteData.Tests
{
    /// <summary>
    /// The datastore is one per process (SessionManager is a singleton): these tests share one
    /// database file, created and migrated once.
    /// </summary>
    public class DatastoreFixture : IDisposable
    {
        public DatastoreFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "suitedata-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            DatabasePath = Path.Combine(Folder, "datastore.sqlite3");
            Configuration = MigrationHelper.ConfigDatastore(DatabasePath, AppDomain.CurrentDomain.BaseDirectory, new Version(4, 5, 6));
        }

        public string Folder { get; }

        public string DatabasePath { get; }

        public NHibernate.Cfg.Configuration Configuration { get; }

        public void Dispose()
        {
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [Collection("datastore")]
    public class DatastoreTests
    {
        private readonly DatastoreFixture _fixture;

        public DatastoreTests(DatastoreFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void NewDatastoreIsCreatedAndMigratedToTheLastVersion()
        {
            Assert.Equal(DatastoreIntegrityFlawType.NoErrors, MigrationRunner.CheckForIntegrity(new FileInfo(_fixture.DatabasePath)));
            var version = VersionProvider.Get();
            Assert.Equal(new Version(2, 1, 0, 0), version.DatastoreVersion);
            Assert.Equal(new Version(4, 5, 6), version.SuiteVersion);
            Assert.True(VersionProvider.HasValidSchema());
        }

        [Fact]
        public void DocumentIsStoredWithItsContentAndFoundByPartNumberAndLanguage()
        {
            var info = new DocumentInfo
            {
                Id = Guid.NewGuid(), TypeId = Guid.NewGuid(), GroupId = Guid.NewGuid(), Name = "manual.pdf", Version = "1.0",
                Language = new CultureInfo("de-DE"), Title = "Handbuch", Description = "Bedienung", Size = 5
            };
            info.ProductIdentifiers.Add(new ProductIdentifier { PartNumber = "8012345", TypeCode = "CPX-AP" });
            var entity = new DocumentEntity(info);
            entity.LoadDocument(new MemoryStream(Encoding.UTF8.GetBytes("hello")));

            using (var datastore = new Datastore(_fixture.Configuration))
            {
                datastore.DocumentRepository.Save(entity);

                var found = datastore.DocumentRepository.GetByPartNumberAndLanguage("8012345", new CultureInfo("de-DE")).Single();
                Assert.Equal("Handbuch", found.GetLocalisedString("Title"));
                using (var reader = new StreamReader(found.Content.Open()))
                    Assert.Equal("hello", reader.ReadToEnd());
                Assert.Empty(datastore.DocumentRepository.GetByPartNumberAndLanguage("999", new CultureInfo("de-DE")));
            }
        }

        [Fact]
        public void DocumentWithoutContentIsListedByItsType()
        {
            var info = new DocumentInfo { Id = Guid.NewGuid(), TypeId = Guid.NewGuid(), GroupId = Guid.NewGuid(), Name = "empty.pdf", Version = "1.0", Language = new CultureInfo("en-US"), Title = "Empty" };
            using (var datastore = new Datastore(_fixture.Configuration))
            {
                datastore.DocumentRepository.Save(new DocumentEntity(info));

                var found = datastore.DocumentRepository.GetByDocumentType(info.TypeId.ToString()).Single();
                Assert.Equal(info.Id.ToString(), found.Id);
                Assert.Null(found.Content);
            }
        }

        [Fact]
        public void EnsureHashStoresTheHashOfAFirmwareWithoutOne()
        {
            var id = Guid.NewGuid().ToString();
            var firmware = new FirmwareEntity { Id = id, Filename = "fw.bin", Version = "1.0" };
            firmware.Content = new Zallevia.ToolSuite.SDK.Data.TempFileBuffer(new MemoryStream(Encoding.UTF8.GetBytes("firmware")), true);
            using (var datastore = new Datastore(_fixture.Configuration))
            {
                datastore.FirmwareRepository.Save(firmware);
                datastore.FirmwareRepository.EnsureHash();

                Assert.Equal("y2JVnWWc1dbJH+TVX/uVISOgRGy7cGyNpNcfDq/j8SQRTe1GWAyfLwyS5UIqQrZq9kDtYJOlHWVUQ3bwpQbY6w==", datastore.FirmwareRepository.GetById(id).Hash);
            }
        }

        [Fact]
        public void ProductWithoutTextsInTheAskedLanguageIsStillFound()
        {
            var info = new ProductInfo { Id = Guid.NewGuid(), PartNumber = "8047502", TypeCode = "CMMT-AS", Language = new CultureInfo("en-US"), Description = "Servo drive", Url = new Uri("https://127.0.0.1/p") };
            using (var datastore = new Datastore(_fixture.Configuration))
            {
                datastore.ProductInfoRepository.Save(new ProductInfoEntity(info));

                var found = datastore.ProductInfoRepository.GetLocalised(info.Id, new CultureInfo("de-DE"));
                Assert.Equal("8047502", found.PartNumber);
            }
        }

        [Fact]
        public void UnknownProductIsNotFound()
        {
            using (var datastore = new Datastore(_fixture.Configuration))
            {
                Assert.Null(datastore.ProductInfoRepository.GetLocalised(Guid.NewGuid(), new CultureInfo("en-US")));
            }
        }
    }
}

namespace SuiteData.Tests
{
    public class DatastoreIntegrityTests
    {
        [Fact]
        public void MissingOrForeignFileIsNoValidDatastore()
        {
            var folder = Path.Combine(Path.GetTempPath(), "suitedata-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var foreign = Path.Combine(folder, "foreign.sqlite3");
                File.WriteAllText(foreign, "this is not a database, only some text long enough to fill a page header");

                Assert.Equal(DatastoreIntegrityFlawType.MissingDatabaseFile, MigrationRunner.CheckForIntegrity(new FileInfo(Path.Combine(folder, "missing.sqlite3"))));
                Assert.Equal(DatastoreIntegrityFlawType.EmptyDatabaseFile, MigrationRunner.CheckForIntegrity(new FileInfo(foreign)));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MigrationsThatFailToLoadStopTheRunner()
        {
            var folder = Path.Combine(Path.GetTempPath(), "suitedata-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "DatastoreMigrations.dll"), "damaged download");
                Assert.Throws<BadImageFormatException>(() => new MigrationRunner(new FileInfo(Path.Combine(folder, "datastore.sqlite3")), folder));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
