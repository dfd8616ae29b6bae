namespace Zallevia.MyPS.ReSTClient.Services
{
    using System;
    using System.Globalization;

    using MyPS.HttpClient;
    using MyPS.Model.Common;
    using MyPS.Model.PageableResponseModels;
    using MyPS.Model.ResponseModels;
    using MyPS.Model.QueryModels;

    /// <summary>
    /// Interface for accessing Product related HTTP methods.
    /// </summary>
    public interface IProductsService : IServiceBase
    {
        #region Public methods

        /// <summary>
        /// Gets the product count asynchronously. Currently this is the only way to get the product
        /// count as the response is being screened through the platform.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">The accepted language.</param>
        void GetCountAsync(EventHandler<ServiceResult<int>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null);

        /// <summary>
        /// Gets product by <see cref="ProductInfo.PartNumber"/> asynchronously.
        /// </summary>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        /// <param name="language">The accepted language.</param>
        void GetAsync(string partNumber, EventHandler<ServiceResult<ProductInfo>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null, CultureInfo language = null);

        /// <summary>
        /// Returns list of <see cref="ProductInfo"/> asynchronously.
        /// </summary>
        /// <param name="productQuery">The product query.</param>
        /// <param name="completedHandler">Handler to be called upon request completion.</param>
        /// <param name="progressHandler">Handler to be called upon request progress.</param>
        /// <param name="errorHandler">Handler to be called upon request error.</param>
        void GetByQueryAsync(QueryProductInfo productQuery, EventHandler<ServiceResult<PageableProductInfoList>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler = null, EventHandler<HttpErrorEventArgs> errorHandler = null);

        #endregion
    }
}
