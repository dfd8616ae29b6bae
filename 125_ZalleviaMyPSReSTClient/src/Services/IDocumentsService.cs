namespace Zallevia.MyPS.ReSTClient.Services
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using MyPS.HttpClient;
    using MyPS.Model.Common;
    using MyPS.Model.QueryModels;
    using MyPS.Model.ResponseModels;

    /// <summary>
    /// Rest service interface for <see cref="DocumentInfo"/>
    /// </summary>
    public interface IDocumentsService : IServiceBase
    {

        #region Public methods

        /// <summary>
        /// Gets the document infos asynchronously.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">Language.</param>
        /// <param name="count">The expected count in the response, defaults to -1 which in turn defaults to 20.</param>
        void GetDocumentInfosAsync(string partNumber, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null, int count = -1);

        /// <summary>
        /// Gets the document infos by document type asynchronously.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">Language.</param>
        /// <param name="count">The expected count in the response, defaults to -1 which in turn defaults to 20.</param>
        void GetDocumentInfosByDocumentTypeAsync(string partNumber, Guid documentTypeId, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null, int count = -1);

        /// <summary>
        /// Gets the document information asynchronously.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="documentInfoId">The document information identifier.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetDocumentInfoAsync(string partNumber, Guid documentInfoId, EventHandler<ServiceResult<DocumentInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        /// <summary>
        /// Requests the location of a document's content as a ResourceInfo; the result is meant to
        /// serve as the download address passed to the content service.
        /// </summary>
        void GetContentUrlAsync(QueryDocumentInfo query, EventHandler<ServiceResult<ResourceInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        #endregion
    }

}
