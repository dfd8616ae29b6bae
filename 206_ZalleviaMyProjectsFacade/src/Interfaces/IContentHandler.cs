/*
 * Contract for getting document and firmware content as IBuffer values wrapped in ServiceResult,
 * either remotely or through a cached path, and for uploading, putting or saving firmware content.
 * Each async call takes optional HTTP progress, or integer progress for the upload, and a
 * cancellation token; PutContent and SaveContent are synchronous.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK.Data;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IContentHandler
    {
        Task<ServiceResult<IBuffer>> GetDocumentContentRemotelyAsync(QueryDocumentInfo query,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        Task<ServiceResult<IBuffer>> GetContentCachedAsync(DocumentInfo documentInfo,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// locationType defaults to Local, the same default that IFirmwareHandler.GetFirmwareAsync
        /// uses.
        /// </summary>
        Task<ServiceResult<IBuffer>> GetContentCachedAsync(FirmwareModel firmwareModel, 
            ItemLocationType locationType = ItemLocationType.Local,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        Task<ServiceResult<IBuffer>> GetContentRemotelyAsync(FirmwareModel firmwareModel,
            IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);

        Task<PutContentResult> PutContentAsync(FileInfo content, System.Uri uploadUrl, IProgress<int> progress,
            CancellationToken cancellationToken = default);

        PutContentResult PutContent(Stream stream, FirmwareModel firmwareModel);

        void SaveContent(IBuffer buffer, FirmwareModel firmwareModel);
    }
}
