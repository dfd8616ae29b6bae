using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Xunit;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.HttpClient.Streaming;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.PageableResponseModels;
using Zallevia.MyPS.Model.PostedDataModels;
using Zallevia.MyPS.Model.QueryModels;
using Zallevia.MyPS.Model.ResponseModels;
using Zallevia.MyPS.Model.ResponseModels.WibuLicensing;
using Zallevia.MyPS.ReSTClient;
using Zallevia.MyPS.ReSTClient.Services;

namespace Cloud.Tests
{
    /// <summary>Part 125 (MyPS REST client) over 272 (HttpClient) against the portal stand-in.</summary>
    public class MyPSClientTests : IClassFixture<StandInFixture>
    {
        private static readonly Guid ManualType = Guid.Parse("5b1b6a1e-0000-4000-8000-000000000001");
        private readonly StandInFixture _fx;

        public MyPSClientTests(StandInFixture fx)
        {
            _fx = fx;
        }

        private IServiceFactory Factory => ServiceFactory.GetInstance(_fx.BaseUri);

        [Fact]
        public void Job_LooksUpProductAndDocumentAndDownloadsItsContent()
        {
            var product = new Callback<ServiceResult<ProductInfo>>();
            Factory.GetService<IProductsService>().GetAsync("8022151", product.Completed, null, product.Failed);
            Assert.Equal("CPX-AP-I-EP", product.Result.Data.TypeCode);
            Assert.Equal(ItemLocationType.Machine, product.Result.Data.ProductInfoLocation);

            var documents = Factory.GetService<IDocumentsService>();
            var found = new Callback<ServiceResult<IList<DocumentInfo>>>();
            documents.GetDocumentInfosByDocumentTypeAsync("8022151", ManualType, found.Completed, null, found.Failed, new CultureInfo("de-DE"));
            var manual = Assert.Single(found.Result.Data);
            Assert.Equal("cpx-ap-i-ep_manual_de.pdf", manual.Name);
            Assert.Equal(ItemLocationType.Online, manual.DocumentInfoLocation);

            var url = new Callback<ServiceResult<ResourceInfo>>();
            documents.GetContentUrlAsync(new QueryDocumentInfo(manual), url.Completed, null, url.Failed);

            var content = new Callback<ServiceResult<BufferedFileStream>>();
            Factory.GetService<IContentService>().GetContentAsync(url.Result.Data.ResourceUrl, content.Completed, null, content.Failed);
            var file = content.Result.Data;
            Assert.Equal("cpx-ap-i-ep_manual_de.pdf", file.OriginalName);
            var target = new MemoryStream();
            file.CopyTo(target);
            Assert.Equal("%PDF-1.4 Handbuch CPX-AP-I-EP", Encoding.UTF8.GetString(target.ToArray()));
        }

        [Fact]
        public void ProductQuery_FiltersByStateAndGivesEmptyPageWhenNothingMatches()
        {
            var products = Factory.GetService<IProductsService>();
            var expired = new Callback<ServiceResult<PageableProductInfoList>>();
            products.GetByQueryAsync(new QueryProductInfo { ProductGroup = "Terminals", ProductState = QueryStateType.Expired }, expired.Completed, null, expired.Failed);
            Assert.Equal("574173", Assert.Single(expired.Result.Data.ProductInfos).PartNumber);

            var none = new Callback<ServiceResult<PageableProductInfoList>>();
            products.GetByQueryAsync(new QueryProductInfo { PartNumber = "0000000" }, none.Completed, null, none.Failed);
            Assert.Equal(0, none.Result.Data.Total);
            Assert.Empty(none.Result.Data.ProductInfos);

            var count = new Callback<ServiceResult<int>>();
            products.GetCountAsync(count.Completed, null, count.Failed);
            Assert.Equal(_fx.Server.State.Products.Count, count.Result.Data);
        }

        [Fact]
        public void UnknownDocument_IsReportedAsHttpErrorWith404()
        {
            var info = new Callback<ServiceResult<DocumentInfo>>();
            Factory.GetService<IDocumentsService>().GetDocumentInfoAsync("8022151", Guid.NewGuid(), info.Completed, null, info.Failed);
            Assert.Equal(404, info.Error.ResponseInfo.ResponseStatus);
            Assert.Equal(HttpRequestStatusType.Error, info.Error.ResponseInfo.RequestStatus);
        }

        [Fact]
        public void Job_UploadsErrorReportAndReadsServiceVersionAndEndpoints()
        {
            var posted = new Callback<ServiceResult<ResourceInfo>>();
            Factory.GetService<IErrorReportsService>().PostReportAsync(new PostErrorReportInfo { Label = "Suite [Version 3.1]", Hashcode = "ab12" }, posted.Completed, null, posted.Failed);
            Assert.Contains("sig=", posted.Result.Data.ResourceUrl.Query);
            Assert.Contains(_fx.Server.State.ErrorReports, r => r.Label == "Suite [Version 3.1]" && r.Hashcode == "ab12");

            var metadata = Factory.GetService<IMetadataService>();
            var version = new Callback<ServiceResult<Version>>();
            metadata.GetVersionAsync(version.Completed, null, version.Failed);
            Assert.Equal(new Version(2, 4, 0), version.Result.Data);
            var endpoints = new Callback<ServiceResult<IList<string>>>();
            metadata.GetEndpointsAsync(endpoints.Completed, null, endpoints.Failed);
            Assert.Contains("availability", endpoints.Result.Data);
        }

        [Fact]
        public void HttpClient_PostAndPut_SendTheirData()
        {
            var post = new Callback<IHttpResponseInfo>();
            var postConfig = new HttpRequestConfig { Host = _fx.BaseUri, PathComponents = { "system", "errors" } };
            new HttpClient().Post("{\"label\":\"posted body\"}", postConfig, post.Completed, null, post.Failed);
            Assert.Equal(201, post.Result.ResponseStatus);
            Assert.Contains(_fx.Server.State.ErrorReports, r => r.Label == "posted body");

            var put = new Callback<IHttpResponseInfo>();
            var putConfig = new HttpRequestConfig { Host = _fx.BaseUri, PathComponents = { "blobs", "put-body" } };
            new HttpClient().Put("put body", putConfig, put.Completed, null, put.Failed);
            Assert.Equal(201, put.Result.ResponseStatus);
            Assert.Equal("put body", Encoding.UTF8.GetString(_fx.Server.State.Blobs["put-body"]));
        }

        [Fact]
        public void HttpClient_AfterAFileDownload_KeepsThePostedResponseInData()
        {
            var client = new HttpClient();
            var put = new Callback<IHttpResponseInfo>();
            client.Put("downloaded once", new HttpRequestConfig { Host = _fx.BaseUri, PathComponents = { "blobs", "reused-client" } }, put.Completed, null, put.Failed);
            Assert.Equal(201, put.Result.ResponseStatus);
            var download = new Callback<IHttpResponseInfo>();
            client.Get(new HttpRequestConfig { Host = _fx.BaseUri, PathComponents = { "blobs", "reused-client" } }, download.Completed, null, download.Failed, true);
            Assert.Equal(200, download.Result.ResponseStatus);

            var post = new Callback<IHttpResponseInfo>();
            client.Post("{\"label\":\"after download\"}", new HttpRequestConfig { Host = _fx.BaseUri, PathComponents = { "system", "errors" } }, post.Completed, null, post.Failed);

            Assert.Equal(201, post.Result.ResponseStatus);
            Assert.Contains("resourceUrl", post.Result.Data.ToString(Encoding.UTF8));
        }

        [Fact]
        public void HttpClient_FailedRequest_IsNoLongerCountedAsRunning()
        {
            var done = new Callback<IHttpResponseInfo>();
            var doneConfig = new HttpRequestConfig { Host = _fx.BaseUri, PathComponents = { "version" } };
            new HttpClient().Get(doneConfig, done.Completed, null, done.Failed);
            Assert.Equal(200, done.Result.ResponseStatus);

            var failed = new Callback<IHttpResponseInfo>();
            var failedConfig = new HttpRequestConfig { Host = _fx.BaseUri, PathComponents = { "blobs", "never-stored" } };
            new HttpClient().Get(failedConfig, failed.Completed, null, failed.Failed);

            Assert.Equal(404, failed.Error.ResponseInfo.ResponseStatus);
            Assert.Equal(doneConfig.ConcurrentRequestCount, failedConfig.ConcurrentRequestCount);
        }

        [Fact]
        public async System.Threading.Tasks.Task UploadedReportContent_CanBeReadBackFromBlobStorage()
        {
            var content = new ContentService(_fx.BaseUri)
            {
                StorageAccount = new Microsoft.WindowsAzure.Storage.CloudStorageAccount(new Microsoft.WindowsAzure.Storage.Auth.StorageCredentials(), new Uri(_fx.BaseUri, "azure"), null, null, null)
            };
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log"));
            File.WriteAllText(file.FullName, "suite log");
            var upload = new Uri(_fx.BaseUri, "blobs/report-myps");

            var put = new Callback<ServiceResult<CompletedRequestInfo>>();
            var uploaded = new List<HttpProgressEventArgs>();
            content.PutContentAsync(file, upload, put.Completed, (sender, e) => uploaded.Add(e), put.Failed);
            Assert.Equal("report-myps", put.Result.Data.SupportToken);
            Assert.Equal(9, uploaded[uploaded.Count - 1].CurrentBytes);
            Assert.Equal(file.Name, _fx.Server.State.AzureBlobs["blobs/report-myps"].Metadata["label"]);

            var target = new MemoryStream();
            var reports = new List<HttpProgressEventArgs>();
            await content.DownloadBlobToStreamAsync(upload, target, new Progress(reports.Add), System.Threading.CancellationToken.None);
            Assert.Equal("suite log", Encoding.UTF8.GetString(target.ToArray()));
            Assert.Equal(9, reports[reports.Count - 1].TotalBytes);
        }

        private sealed class Progress : IProgress<HttpProgressEventArgs>
        {
            private readonly Action<HttpProgressEventArgs> _report;

            public Progress(Action<HttpProgressEventArgs> report) => _report = report;

            public void Report(HttpProgressEventArgs value) => _report(value);
        }

        [Fact]
        public void Job_WibuTicketsAndActivation_AreRefusedByTheLicenceService()
        {
            var licences = Factory.GetService<ILicenseService>();
            var tickets = new Callback<ServiceResult<IList<Ticket>>>();
            licences.GetWibuTicketsAsync("PK-1", tickets.Completed, null, tickets.Failed);
            Assert.Equal(403, tickets.Error.ResponseInfo.ResponseStatus);

            var activation = new Callback<ServiceResult<License>>();
            licences.PostWibuTicketLicenseAsync("T-1", new PostLicense { Id = "L-1", ContainerSerialNumber = "3-1234" }, activation.Completed, null, activation.Failed);
            Assert.Equal(403, activation.Error.ResponseInfo.ResponseStatus);
        }

        [Fact]
        public void ProxyBehaviorOutOfRange_FailsBeforeAnyRequest()
        {
            var service = new DocumentTypesService(_fx.BaseUri) { WebProxySettings = new WebProxySettings { Behavior = 7 } };
            var types = new Callback<ServiceResult<IList<DocumentTypeInfo>>>();
            int before = _fx.Server.RequestCount;
            Assert.Throws<ArgumentException>(() => service.GetAllAsync(types.Completed, null, types.Failed));
            Assert.Equal(before, _fx.Server.RequestCount);
        }
    }
}
