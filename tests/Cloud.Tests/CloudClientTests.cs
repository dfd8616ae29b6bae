using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Microsoft.Azure.Storage;
using Microsoft.Azure.Storage.Auth;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Cloud.Client;
using Zallevia.Cloud.Interfaces;

namespace Cloud.Tests
{
    /// <summary>Part 007 (cloud client) with 008 (interfaces) against the stand-in of the ID service and projects portal.</summary>
    public class CloudClientTests : IClassFixture<StandInFixture>
    {
        private static readonly Guid ManualType = Guid.Parse("5b1b6a1e-0000-4000-8000-000000000001");
        private readonly StandInFixture _fx;

        public CloudClientTests(StandInFixture fx)
        {
            _fx = fx;
        }

        private CloudClient NewClient()
        {
            var client = new CloudClient();
            client.Init(new Uri(_fx.BaseUri, "id/"), _fx.BaseUri, new AutodetectWebProxy(), TimeSpan.FromSeconds(10), "api-token");
            return client;
        }

        [Fact]
        public async Task Job_InitConnectsHandlersAndRunsUpdateJobs()
        {
            using (var client = NewClient())
            {
                Assert.Equal(new Uri(_fx.BaseUri, "products/"), ((HandlerBase)client.ProductsHandler).BaseUri);

                var job = await client.UpdateHandler.PostJobAsync(new List<Configuration>
                {
                    new Configuration
                    {
                        Type = ConfigurationType.UpdateRequestApplication,
                        Configurations = new List<ConfigurationItem> { new ConfigurationItem { Key = "c0ffee00-0000-4000-8000-000000000002", Value = "1.4.1" } }
                    }
                }, CancellationToken.None);
                Assert.Equal(JobType.UpdateJob, job.Type);
                Assert.True(await client.UpdateHandler.CheckCloudAvailable());

                var content = await client.UpdateHandler.GetJobContentAsync(job.Id, CancellationToken.None);
                Assert.Equal("update-" + job.Id + ".pkg", content.BlobName);
                Assert.Contains(await client.UpdateHandler.GetJobsAsync(CancellationToken.None), j => j.Id == job.Id);

                await client.UpdateHandler.DeleteJobAsync(job.Id, CancellationToken.None);
                await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => client.UpdateHandler.GetJobAsync(job.Id, CancellationToken.None));
            }
        }

        [Fact]
        public async Task Job_DeletingAnUnknownJobThrows()
        {
            using (var client = NewClient())
            {
                await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => client.UpdateHandler.DeleteJobAsync(987654, CancellationToken.None));
            }
        }

        [Fact]
        public async Task Job_FindsDocumentAndDownloadsItsContentWithProgress()
        {
            using (var client = NewClient())
            {
                var found = await client.DocumentsHandler.GetDocumentInfosByDocumentTypeAsync("8022151", ManualType, new CultureInfo("en-US"));
                var manual = Assert.Single(found.Data);
                Assert.Equal("cpx-ap-i-ep_manual_en.pdf", manual.Name);

                var url = await client.DocumentsHandler.GetContentUrlAsync(new QueryDocumentInfo { PartNumber = "8022151", Id = manual.Id });
                var reports = new List<HttpProgressEventArgs>();
                var content = await client.ContentHandler.GetContentAsync(url.Data.ResourceUrl, new SyncProgress(reports.Add));

                Assert.Equal(HttpRequestStatusType.Complete, content.ResponseInfo.RequestStatus);
                Assert.Equal("cpx-ap-i-ep_manual_en.pdf", content.Data.Name);
                using (var reader = new StreamReader(content.Data.Open()))
                {
                    Assert.Equal("%PDF-1.4 manual CPX-AP-I-EP", reader.ReadToEnd());
                }
                Assert.Equal(content.Data.Length, reports.Last().CurrentBytes);
            }
        }

        [Fact]
        public async Task Job_AsksForTheDocumentsOfAnUnknownPartNumberAndGetsNone()
        {
            using (var client = NewClient())
            {
                var found = await client.DocumentsHandler.GetDocumentInfosAsync("0000000", new CultureInfo("en-US"));
                Assert.Equal((int)HttpStatusCode.NotFound, found.ResponseInfo.ResponseStatus);
                Assert.Null(found.Data);
            }
        }

        [Fact]
        public async Task Job_UploadsReportContentAndReadsTheBlobBackWithProgress()
        {
            using (var client = NewClient())
            {
                var content = (ContentHandler)client.ContentHandler;
                content.StorageAccount = new CloudStorageAccount(new StorageCredentials(), new Uri(_fx.BaseUri, "azure"), null, null, null);
                var report = await client.ErrorReportsHandler.PostReportAsync(new PostErrorReportInfo { Label = "Suite crash", Hashcode = "h1" });

                var bytes = Encoding.UTF8.GetBytes("minidump " + new string('x', 5000));
                var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dmp"));
                File.WriteAllBytes(file.FullName, bytes);
                var uploaded = new List<HttpProgressEventArgs>();
                var put = await content.PutContentAsync(file, report.Data.ResourceUrl, new SyncProgress(uploaded.Add));
                Assert.True(put.Data.IsSuccess);
                Assert.Equal(bytes.Length, uploaded.Last().CurrentBytes);
                var stored = _fx.Server.State.AzureBlobs["blobs/" + put.Data.SupportToken];
                Assert.Equal(file.Name, stored.Metadata["label"]);
                Assert.Equal(bytes.Length.ToString(), stored.Metadata["blobsize"]);

                var reports = new List<HttpProgressEventArgs>();
                var target = new MemoryStream();
                await content.DownloadBlobToStreamAsync(report.Data.ResourceUrl, target, new SyncProgress(reports.Add), CancellationToken.None);
                Assert.Equal(bytes, target.ToArray());
                Assert.Equal(bytes.Length, reports.Last().CurrentBytes);
                Assert.Equal(bytes.Length, reports.Last().TotalBytes);

                var missing = new Uri(_fx.BaseUri, "blobs/never-uploaded");
                await Assert.ThrowsAsync<FileNotFoundException>(() => content.DownloadBlobToStreamAsync(missing, new MemoryStream(), new SyncProgress(reports.Add), CancellationToken.None));
            }
        }

        [Fact]
        public async Task ErrorReports_AreListedWithTheirTotal()
        {
            using (var client = NewClient())
            {
                await client.ErrorReportsHandler.PostReportAsync(new PostErrorReportInfo { Label = "Listed crash", Hashcode = "h2" });

                var all = await client.ErrorReportsHandler.GetAllReportsAsync();

                Assert.Equal(_fx.Server.State.ErrorReports.Count.ToString(), all.Data.Total);
                Assert.Contains(all.Data.ErrorReportInfos, r => r.Label == "Listed crash" && r.Hashcode == "h2");
            }
        }

        [Fact]
        public async Task UnknownDocument_GivesNoDataAnd404()
        {
            using (var client = NewClient())
            {
                var result = await client.DocumentsHandler.GetDocumentInfoAsync("8022151", Guid.NewGuid());
                Assert.Null(result.Data);
                Assert.Equal(404, result.ResponseInfo.ResponseStatus);

                var missing = await client.ContentHandler.GetContentAsync(new Uri(_fx.BaseUri, "blobs/none.pdf"));
                Assert.Null(missing.Data);
                Assert.Equal(404, missing.ResponseInfo.ResponseStatus);
            }
        }

        [Fact]
        public async Task Document_ErrorPageGivesNoDataAndItsStatus()
        {
            using (var client = NewClient())
            {
                // the blob store answers an unknown path with an XML error page
                ((HandlerBase)client.DocumentsHandler).BaseUri = new Uri(_fx.BaseUri, "azure/");
                var result = await client.DocumentsHandler.GetDocumentInfoAsync("8022151", Guid.NewGuid());
                Assert.Null(result.Data);
                Assert.Equal(404, result.ResponseInfo.ResponseStatus);
            }
        }

        [Fact]
        public async Task Job_SearchesInspectsAndDownloadsIoddsAndFindsNewerOnes()
        {
            using (var client = NewClient())
            {
                var search = await client.IODDHandler.FreeTextSearchAsync(new FreeTextSearchRequest { DeviceVendorName = "zallevia" }, CancellationToken.None);
                Assert.Equal(2, search.Data.Count);

                var details = await client.IODDHandler.GetDetailsAsync(new DeviceDescriptionDetailRequest { Id = 102, VendorId = 333, DeviceId = 4711 }, CancellationToken.None);
                Assert.Equal("1.2.0", details.Data.Version);
                Assert.Equal("SPAU pressure sensor", Assert.Single(details.Data.Variants).ProductName);

                var newest = await client.IODDHandler.SearchUpdateAsync(new SearchUpdateRequest(new[] { new SearchUpdateRequestEntry { DeviceId = 4711, VendorId = 333 } }), CancellationToken.None);
                Assert.Equal(102, Assert.Single(newest.Data).Id);

                var download = await client.IODDHandler.DownloadIoddAsync(new DownloadDeviceDescriptionArchiveRequest { VendorId = 333, IoddId = 101 }, CancellationToken.None);
                Assert.Equal("Zallevia-SPAU-20180101-IODD1.1.zip", download.Data.OriginalFileName);
                using (var reader = new StreamReader(download.Data.RemoteStream))
                {
                    Assert.Equal("PK IODD 101 1.0.0", reader.ReadToEnd());
                }

                var unknown = await client.IODDHandler.DownloadIoddAsync(new DownloadDeviceDescriptionArchiveRequest { VendorId = 333, IoddId = 999 }, CancellationToken.None);
                Assert.Null(unknown.Data);
            }
        }

        [Fact]
        public async Task Job_WibuTicketsAndActivation_AreRefused()
        {
            using (var client = NewClient())
            {
                var tickets = await client.LicenseHandler.GetWibuTicketsAsync("PK-1");
                Assert.Null(tickets.Data);
                Assert.Equal((int)HttpStatusCode.Forbidden, tickets.ResponseInfo.ResponseStatus);

                var licence = await client.LicenseHandler.PostWibuTicketLicenseAsync("T-1", new PostLicense { Id = "L-1", ContainerSerialNumber = "3-1234" });
                Assert.Null(licence.Data);
            }
        }

        private sealed class SyncProgress : IProgress<HttpProgressEventArgs>
        {
            private readonly Action<HttpProgressEventArgs> _report;

            public SyncProgress(Action<HttpProgressEventArgs> report)
            {
                _report = report;
            }

            public void Report(HttpProgressEventArgs value) => _report(value);
        }
    }
}
