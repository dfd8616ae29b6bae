/*
 * Declares content transfers. Content can be downloaded from a URL as a string or an IBuffer,
 * streamed from a blob into a caller-supplied stream, or uploaded from a file to a URL. Most calls
 * accept optional progress reporting and cancellation.
 */
using Zallevia.ToolSuite.SDK.Data;
using Microsoft.Azure.Storage;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Cloud.Interfaces
{
    public interface IContentHandler
    {
        /// <summary>
        /// The storage account is settable, so it can be assigned after the handler exists.
        /// </summary>
        CloudStorageAccount StorageAccount { get; set; }

        Task<ServiceResult<string>> GetContentAsStringAsync(Uri downloadUrl);
        Task<ServiceResult<IBuffer>> GetContentAsync(Uri downloadUrl, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike the other transfer calls, the reporter and token have no defaults here.
        /// </summary>
        Task DownloadBlobToStreamAsync(Uri downloadUrl, System.IO.Stream stream, IProgress<HttpProgressEventArgs> reporter, CancellationToken token);
        Task<ServiceResult<CompletedRequestInfo>> PutContentAsync(System.IO.FileInfo content, Uri uploadUrl, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
    }
}
