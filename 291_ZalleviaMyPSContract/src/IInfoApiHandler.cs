using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.Model;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.PageableResponseModels;
using Zallevia.MyPS.Model.QueryModels;
using Zallevia.MyPS.Model.ResponseModels;

namespace Zallevia.MyPS.Contract
{
    /// <summary>
    /// Contract interface to handle Document-Requests.
    /// </summary>
    public interface IInfoApiHandler
    {
        /// <summary>
        /// Gets (local or remote) all Documents for specified part based on optional filter and language.
        /// </summary>
        /// <param name="partNumber">the product's part number of interest.</param>
        /// <param name="documentTypeId">the type id of documents of interest.</param>
        /// <param name="completedHandler">The callback handler the return value will be passed to.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback registrator.</param>
        /// <param name="language">The language to restrict to.</param>
        void GetDocumentInfosAsync(
            string partNumber,
            Guid documentTypeId,
            EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler,
            EventHandler<HttpErrorEventArgs> errorHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            CultureInfo language = null);
        
        /// <summary>
        /// Gets all the Document for the given partNumber from the local datasource.
        /// </summary>
        /// <param name="partNumber">the product's part number of interest.</param>
        /// <param name="documentTypeId">the type id of documents of interest.</param>
        /// <param name="completedHandler">The callback handler the return value will be passed to.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback registrator.</param>
        /// <param name="language">The language to restrict to.</param>
        void GetDocumentInfosLocallyAsync(
            string partNumber,
            Guid documentTypeId,
            EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler,
            EventHandler<HttpErrorEventArgs> errorHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            CultureInfo language = null);
        
        /// <summary>
        /// Gets all DocumentInformations from Service for the given partNumber using the remote datasource.
        /// </summary>
        /// <param name="partNumber">the product's part number of interest.</param>
        /// <param name="documentTypeId">the type id of documents of interest.</param>
        /// <param name="completedHandler">The callback handler the return value will be passed to.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback registrator.</param>
        /// <param name="language">The language to restrict to.</param>
        /// <param name="count">the amount of documents to request.</param>
        void GetDocumentInfosRemotelyAsync(
            string partNumber,
            Guid documentTypeId,
            EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler,
            EventHandler<HttpErrorEventArgs> errorHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            CultureInfo language = null,
            int count = -1);

        /// <summary>
        /// Gets the document types.
        /// </summary>
        /// <param name="completedHandler">The callback handler the return value will be passed to.</param>
        /// <param name="errorHandler">The error callback registrator.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="language">The language to restrict to.</param>
        void GetDocumentTypesAsync(
            EventHandler<ServiceResult<IList<DocumentTypeInfo>>> completedHandler,
            EventHandler<HttpErrorEventArgs> errorHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null,
            CultureInfo language = null);
        
        /// <summary>
        /// Gets all the product count over all available products.
        /// </summary>
        /// <param name="completedHandler">The callback handler the return value will be passed to.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback registrator.</param>
        void GetProductCountAsync(EventHandler<ServiceResult<int>> completedHandler,
            EventHandler<HttpErrorEventArgs> errorHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null);
        
        /// <summary>
        /// Gets the Product-Info for a given partNumber from the ServiceRessource.
        /// </summary>
        /// <param name="partNumber">the partNumber for which to load the product info.</param>
        /// <param name="completedHandler">The callback handler the return value will be passed to.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback registrator.</param>
        /// <param name="language">The language to restrict to.</param>
        void GetProductAsync(string partNumber, 
            EventHandler<ServiceResult<ProductInfo>> completedHandler,
            EventHandler<HttpErrorEventArgs> errorHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null, 
            CultureInfo language = null);
        
        /// <summary>
        /// Gets all ProductRelatedInformation from Service for the given query
        /// </summary>
        /// <param name="filter">the query filter to process.</param>
        /// <param name="completedHandler">The callback handler the return value will be passed to.</param>
        /// <param name="progressHandler">The progress callback handler.</param>
        /// <param name="errorHandler">The error callback registrator.</param>
        void GetProductsAsync(QueryProductInfo filter,
            EventHandler<ServiceResult<PageableProductInfoList>> completedHandler,
            EventHandler<HttpErrorEventArgs> errorHandler,
            EventHandler<HttpProgressEventArgs> progressHandler = null);
    }
}
