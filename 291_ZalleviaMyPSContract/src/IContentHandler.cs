using System;
using System.IO;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.HttpClient.Streaming;
using Zallevia.MyPS.Model;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.QueryModels;
using Zallevia.MyPS.Model.ResponseModels;

namespace Zallevia.MyPS.Contract
{
    /// <summary>
    /// Contract interface to handle Document-Requests.
    /// </summary>
    public interface IContentHandler
    {
        /// <summary>
        /// Gets multimedia binaries (i.e. check documents) from the datasource reflected by the given query with a required file name.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="completedHandler">The callback handler.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback handler.</param>
        /// <param name="timeout">Value in seconds after which the request is cancelled.</param>
        void GetContentAsync(QueryDocumentInfo query,
            EventHandler<ServiceResult<BufferedFileStream>> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null,
            double timeout = 5);
        /// <summary>
        /// Gets multimedia binaries (i.e. check documents) from the datasource reflected by the given query with a required file name.
        /// </summary>
        /// <param name="documentInfo">The document info.</param>
        /// <param name="completedHandler">The callback handler.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback handler.</param>
        /// <param name="timeout">Value in seconds after which the request is cancelled.</param>
        void GetContentAsync(DocumentInfo documentInfo,
            EventHandler<ServiceResult<BufferedFileStream>> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null,
            double timeout = 5);
        /// <summary>
        /// Gets content from a path to be used for loading next.
        /// </summary>
        /// <param name="downloadUrl">The downloadUrl.</param>
        /// <param name="completedHandler">The callback handler.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback handler.</param>
        /// <param name="timeout">Value in seconds after which the request is cancelled.</param>
        void GetContentListAsync(Uri downloadUrl,
            EventHandler<ServiceResult<string>> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null,
            double timeout = 5);

        /// <summary>
        /// Puts a certain outsource project.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <param name="uploadUrl">The uploadUrl.</param>
        /// <param name="completedHandler">The callback handler.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback handler.</param>
        void PutContentAsync(FileInfo content, Uri uploadUrl,
            EventHandler<ServiceResult<CompletedRequestInfo>> completedHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            EventHandler<HttpErrorEventArgs> errorHandler = null);
    }
}
