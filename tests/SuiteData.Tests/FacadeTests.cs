using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CloudServicesStandIn;
using Xunit;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Facade;

namespace SuiteData.Tests
{
    /// <summary>The datastore is one per process; the tests that use it share one fixture.</summary>
    [CollectionDefinition("datastore")]
    public class DatastoreCollection : ICollectionFixture<DatastoreFixture>
    {
    }

    /// <summary>
    /// Part 206: the MyProjects facade's handlers, made by the HandlerFactory, against the stand-in of the maker's web
    /// services on loopback and the local datastore.
    /// </summary>
    [Collection("datastore")]
    public class FacadeTests : IDisposable
    {
        private static readonly Guid ManualType = Guid.Parse("5b1b6a1e-0000-4000-8000-000000000001");
        private static readonly TimeSpan Poll = TimeSpan.FromMilliseconds(50);
        private readonly CloudServer _server = new CloudServer();
        private readonly Datastore _datastore;
        private readonly HandlerFactory _factory;

        public FacadeTests(DatastoreFixture fixture)
        {
            _server.Start();
            _datastore = new Datastore(fixture.Configuration);
            _factory = new HandlerFactory(new Uri(_server.BaseUri, "id/"), _server.BaseUri, 0, null, null, null, null, "api-token", _datastore);
        }

        public void Dispose()
        {
            _datastore.Dispose();
            _server.Dispose();
        }

        private static List<Configuration> Installed(ConfigurationType type, string key, string version)
        {
            return new List<Configuration>
            {
                new Configuration { Type = type, Configurations = new List<ConfigurationItem> { new ConfigurationItem { Key = key, Value = version } } }
            };
        }

        [Fact]
        public async Task AvailableUpdateIsFoundAndItsPackageFetched()
        {
            var available = await _factory.AvailabilityHandler.GetAvailableItemsAsync(
                Installed(ConfigurationType.AutomationSuiteApplication, "a11ce000-0000-4000-8000-000000000001", "3.1.0"), CancellationToken.None, Poll);
            Assert.Equal(AvailabilityResult.AvailabilityConclusion.Success, available.Conclusion);
            Assert.Equal(new Version(3, 2, 0), Assert.Single(available.AvailableItems).Version);

            var update = await _factory.UpdateHandler.GetUpdateContentAsync(
                Installed(ConfigurationType.UpdateRequestApplication, "c0ffee00-0000-4000-8000-000000000001", "3.2.0"), CancellationToken.None, Poll);
            Assert.Equal(UpdateResult.UpdateConclusion.Success, update.Conclusion);
            Assert.True(_server.State.Blobs.ContainsKey(update.UpdateContent.BlobName));
            // the finished job is removed from the service
            Assert.Empty(_server.State.Jobs.Values.Where(j => j.JobType == "UpdateJob"));
        }

        [Fact]
        public async Task FirmwareOfAProductIsListedKeptLocallyAndDeleted()
        {
            Task<List<Configuration>> Configurations() => Task.FromResult(Installed(ConfigurationType.AutomationSuiteApplication, "8022151", "1.0.0"));

            var remote = await _factory.FirmwareHandler.GetFirmwareAsync(Configurations, pollInterval: Poll);
            Assert.Equal(FirmwareResult.FirmwareConclusion.Success, remote.Conclusion);
            var firmware = Assert.Single(remote.Firmwares);
            Assert.Equal("cpx-ap-i-ep_fw_1.6.2.zip", firmware.Name);
            Assert.Equal(new Version(1, 6, 2), firmware.FirmwareVersion);
            Assert.Equal("8022151", Assert.Single(firmware.SupportedProducts).PartNumber);
            Assert.Equal(ItemLocationType.Remote, firmware.DocumentLocation);

            await _factory.FirmwareHandler.AddFirmwareLocallyAsync(firmware);
            var both = Assert.Single((await _factory.FirmwareHandler.GetFirmwareAsync(Configurations, pollInterval: Poll)).Firmwares);
            Assert.Equal(ItemLocationType.LocalAndRemote, both.DocumentLocation);
            var local = Assert.Single((await _factory.FirmwareHandler.GetFirmwareAsync(Configurations, ItemLocationType.Local)).Firmwares);
            Assert.Equal(firmware.DocumentId, local.DocumentId);

            await _factory.FirmwareHandler.DeleteFirmwareLocallyAsync(firmware.DocumentId);
            Assert.Empty((await _factory.FirmwareHandler.GetFirmwareAsync(Configurations, ItemLocationType.Local)).Firmwares);
        }

        [Fact]
        public async Task ProductSearchDeliversThePagesOfMatchingProducts()
        {
            var pages = new List<List<Product>>();
            var result = await _factory.ProductSearchHandler.SearchForProductsAsync("CPX", 1, pages.Add, pollInterval: Poll);
            Assert.Equal(ProductResult.ProductConclusion.Success, result.Conclusion);
            Assert.Equal(new[] { "CPX-AP-I-EP", "CPX-FB33" }, pages.SelectMany(p => p).Select(p => p.TypeCode).OrderBy(t => t));
            Assert.All(pages, page => Assert.True(page.Count <= 1));
        }

        [Fact]
        public async Task AppsOfAProductAreListedAndDownloaded()
        {
            var app = Assert.Single(await _factory.AppHandler.GetAllAppsForParametersAsync("en-US", "Zallevia SE", "8022151", "CPX-AP-I-EP"));
            Assert.Equal("Data logger", app.Name);
            Assert.Equal("1.6.0", app.MinFirmwareVersion);
            Assert.Equal("8022151", Assert.Single(app.SupportedProducts).PartNumber);
            Assert.Empty(await _factory.AppHandler.GetAllAppsForParametersAsync("en-US", "Zallevia SE", "8047502", "CMMT-AS-C2"));

            var folder = Path.Combine(Path.GetTempPath(), "facade-apps-" + Guid.NewGuid().ToString("N"));
            try
            {
                var saved = await _factory.AppHandler.DownloadAppAsync(app.Url, folder, p => { });
                Assert.Equal(Path.Combine(folder, app.FileName), saved.Data);
                Assert.Equal("PK data logger 1.2.0", File.ReadAllText(saved.Data));
            }
            finally
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public async Task ACancelledAppDownloadSavesNothing()
        {
            var app = Assert.Single(await _factory.AppHandler.GetAllAppsForParametersAsync("en-US", "Zallevia SE", "8022151", "CPX-AP-I-EP"));
            var folder = Path.Combine(Path.GetTempPath(), "facade-apps-" + Guid.NewGuid().ToString("N"));

            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => _factory.AppHandler.DownloadAppAsync(app.Url, folder, p => { }, ct: new CancellationToken(true)));
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public async Task DocumentIsFoundItsContentCachedAndAFileUploaded()
        {
            var infos = await _factory.InfoApiHandler.GetDocumentInfosAsync("8022151", ManualType, new CultureInfo("en-US"));
            var manual = Assert.Single(infos.Data, d => d.Name == "cpx-ap-i-ep_manual_en.pdf");

            var content = await _factory.ContentHandler.GetContentCachedAsync(manual);
            Assert.Equal(HttpRequestStatusType.Complete, content.ResponseInfo.RequestStatus);
            using (var reader = new StreamReader(content.Data.Open()))
                Assert.Equal("%PDF-1.4 manual CPX-AP-I-EP", reader.ReadToEnd());
            // now kept in the datastore
            Assert.Contains(_datastore.DocumentRepository.GetByPartNumberAndLanguage("8022151", new CultureInfo("en-US")), d => d.Id == manual.Id.ToString());

            // The upload goes to the blob storage; its account (the stand-in's) is set on the cloud client, as the
            // suite configures it.
            var client = new Zallevia.Cloud.Client.CloudClient();
            client.Init(new Uri(_server.BaseUri, "id/"), _server.BaseUri, new AutodetectWebProxy(), TimeSpan.FromSeconds(10), "api-token");
            ((Zallevia.Cloud.Client.ContentHandler)client.ContentHandler).StorageAccount =
                new Microsoft.Azure.Storage.CloudStorageAccount(new Microsoft.Azure.Storage.Auth.StorageCredentials(), new Uri(_server.BaseUri, "azure"), null, null, null);
            var upload = new FileInfo(Path.Combine(Path.GetTempPath(), "facade-upload-" + Guid.NewGuid().ToString("N") + ".txt"));
            File.WriteAllText(upload.FullName, "report");
            try
            {
                var put = await new ContentHandler(client, _datastore).PutContentAsync(upload, new Uri(_server.BaseUri, "blobs/report-facade?sv=2019-02-02&sp=w&sig=standin"), null);
                Assert.Equal(PutContentResult.PutContentConclusion.Success, put.Conclusion);
                Assert.Equal("report-facade", put.SupportToken);
                Assert.Equal(upload.Name, _server.State.AzureBlobs["blobs/report-facade"].Metadata["label"]);
            }
            finally
            {
                upload.Delete();
                client.Dispose();
            }
        }
    }
}
