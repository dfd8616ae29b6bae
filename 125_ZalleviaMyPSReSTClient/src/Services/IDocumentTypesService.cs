namespace Zallevia.MyPS.ReSTClient.Services
{
    using Zallevia.MyPS.Model.ResponseModels;
    using MyPS.HttpClient;
    using MyPS.Model.Common;

    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Rest service for Document types related methods.
    /// </summary>
    public interface IDocumentTypesService : IServiceBase
    {
        #region Public methods

        /// <summary>
        /// Gets the asynchronous count.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">Language.</param>
        void GetCountAsync(EventHandler<ServiceResult<int>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null);

        /// <summary>
        /// Gets all document types asynchronously.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">Language.</param>
        void GetAllAsync(EventHandler<ServiceResult<IList<DocumentTypeInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null);

        /// <summary>
        /// Gets the document types by identifier asynchronously.
        /// </summary>
        /// <param name="id">Document Type GUID.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">Queried language</param>
        void GetByIdAsync(Guid id, EventHandler<ServiceResult<IList<DocumentTypeInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null);

        #endregion
    }
}
