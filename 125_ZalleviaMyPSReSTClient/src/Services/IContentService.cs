namespace Zallevia.MyPS.ReSTClient.Services
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;

    using Zallevia.MyPS.Model.QueryModels;

    using MyPS.HttpClient;
    using MyPS.HttpClient.Streaming;
    using MyPS.Model.Common;
    using Microsoft.WindowsAzure.Storage;

    /// <summary>
    /// Service interface for Downloading content.
    /// </summary>
    public interface IContentService : IServiceBase
    {
        /// <summary>
        /// Connection string for the blob storage account used for content transfers.
        /// </summary>
        string ConnectionString { get; set; }

        /// <summary>
        /// Parsed storage account object that the blob download operations use.
        /// </summary>
        CloudStorageAccount StorageAccount { get; set; }

        /// <summary>
        /// Name of the blob container holding the content.
        /// </summary>
        string ContainerName { get; set; }

        #region Public methods

        /// <summary>
        /// Gets the document content asynchronously.
        /// </summary>
        /// <param name="downloadUrl">The URL.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetContentAsync(Uri downloadUrl, EventHandler<ServiceResult<BufferedFileStream>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        /// <summary>
        /// Downloads the BLOB to stream asynchronous.
        /// </summary>
        /// <param name="downloadUrl">The download URL.</param>
        /// <param name="stream">The stream.</param>
        /// <param name="reporter">The reporter.</param>
        /// <param name="token">The token.</param>
        /// <returns>Download task.</returns>
        Task DownloadBlobToStreamAsync(Uri downloadUrl, Stream stream, IProgress<HttpProgressEventArgs> reporter, CancellationToken token);

        /// <summary>
        /// Gets the content list asynchronously.
        /// </summary>
        /// <param name="downloadUrl">The downloadUrl.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetContentListAsync(Uri downloadUrl, EventHandler<ServiceResult<string>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        /// <summary>
        /// Puts the content of a file asynchronously.
        /// </summary>
        /// <param name="content">The file to be uploaded.</param>
        /// <param name="uploadUrl">The URL to which file needs to be uploaded.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <exception cref="ArgumentException">Content File does not exist.</exception>
        /// <exception cref="ArgumentNullException">Content File.</exception>
        void PutContentAsync(FileInfo content, Uri uploadUrl, EventHandler<ServiceResult<CompletedRequestInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        #endregion

    }
}
