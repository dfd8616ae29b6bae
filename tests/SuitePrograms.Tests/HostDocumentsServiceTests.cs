using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Cloud.Interfaces;
using Zallevia.Documents.Contract;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.SDK.Data;
using ProductIdentifier = Zallevia.Documents.Contract.ProductIdentifier;
using IContentHandler = Zallevia.MyProjects.Facade.Interfaces.IContentHandler;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's (087) document access for plug-ins: fetching a document's content through the content handler.
    /// </summary>
    public class HostDocumentsServiceTests
    {
        [Fact]
        public void ADocumentWhoseProductsComeAsAnArrayIsFetched()
        {
            var handler = new ContentHandler(new byte[] { 1, 2, 3 });
            var systemInstances = new SystemInstances();
            systemInstances.Register<IInfoApiHandler>(() => handler);
            systemInstances.Register<IContentHandler>(() => handler);
            var service = new HostDocumentsService(systemInstances);
            var metaData = new DocumentMetaData(Guid.NewGuid(), DocumentLocationType.Remote, new[] { new ProductIdentifier("8047502", "CPX-AP") },
                "en", "Manual", null, null, "Manual", Guid.NewGuid(), "manual.pdf", "1.0", 3, null, DateTime.Now, Guid.Empty, null);

            // plug-ins call in on a thread without a synchronization context; a pool thread may
            // still hold one that another test's window left behind
            Document? document = null;
            var thread = new Thread(() => document = service.GetDocument(metaData));
            thread.Start();
            thread.Join();

            Assert.True(document.HasValue);
            Assert.Equal("manual.pdf", document.Value.DocumentMetaData.Name);
            Assert.Equal(3, document.Value.Content.Length);
        }

        [Fact]
        public async Task ADownloadWhoseResultHasDataButNoResponseInfoSucceeds()
        {
            var workflow = new DocumentDownloadWorkflow(new ContentHandler(new byte[] { 1, 2, 3 }, withResponseInfo: false),
                new DocumentDownloadInfo(new DocumentInfo { Name = "manual.pdf" }), silent: true);

            Assert.True(await workflow.ExecuteAsync());
            Assert.Equal(string.Empty, workflow.LastError);
        }

        /// <summary>Answers every content request with the same bytes and, unless told otherwise, status 200.</summary>
        private sealed class ContentHandler : IContentHandler, IInfoApiHandler
        {
            private readonly byte[] _content;
            private readonly bool _withResponseInfo;

            public ContentHandler(byte[] content, bool withResponseInfo = true)
            {
                _content = content;
                _withResponseInfo = withResponseInfo;
            }

            public Task<ServiceResult<IBuffer>> GetContentCachedAsync(DocumentInfo documentInfo, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
            {
                return Task.FromResult(new ServiceResult<IBuffer>
                {
                    Data = new MemoryBuffer(_content),
                    ResponseInfo = _withResponseInfo ? new HttpResponseInfo(new Uri("http://127.0.0.1/"), HttpStatusCode.OK, HttpRequestStatusType.Complete) : null
                });
            }

            public Task<ServiceResult<IBuffer>> GetDocumentContentRemotelyAsync(QueryDocumentInfo query, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task<ServiceResult<IBuffer>> GetContentCachedAsync(FirmwareModel firmwareModel, ItemLocationType locationType = ItemLocationType.Local, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task<ServiceResult<IBuffer>> GetContentRemotelyAsync(FirmwareModel firmwareModel, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task<PutContentResult> PutContentAsync(FileInfo content, Uri uploadUrl, IProgress<int> progress, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public PutContentResult PutContent(Stream stream, FirmwareModel firmwareModel) => throw new NotSupportedException();

            public void SaveContent(IBuffer buffer, FirmwareModel firmwareModel) => throw new NotSupportedException();

            public Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosAsync(string partNumber, Guid documentTypeId, CultureInfo language = null, bool ignoreRemoteErrors = false, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosLocallyAsync(string partNumber, Guid documentTypeId, CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosLocallyAsync(Guid documentTypeId, CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosRemotelyAsync(string partNumber, Guid documentTypeId, CultureInfo language = null, int count = -1, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task DeleteDocumentInfoLocallyAsync(DocumentInfo documentInfo, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task AddDocumentEntityLocallyAsync(DocumentEntity info, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task AddProductInfoEntitiesLocallyAsync(IList<ProductInfoEntity> productInfos, CancellationToken cancellationToken = default) => throw new NotSupportedException();

            public Task UpdateDocumentEntityTagsAsync(string id, string tags, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        }
    }
}
