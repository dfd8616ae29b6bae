/*
 * Declares product catalog reads: a total count, one product by part number, and a pageable list
 * for a query. Each accepts optional progress and cancellation and returns a ServiceResult.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Threading.Tasks;

    public interface IProductsHandler
    {
        Task<ServiceResult<int>> GetCountAsync(CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
        Task<ServiceResult<ProductInfo>> GetAsync(string partNumber, CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike the count and single-product calls, the query call takes no language parameter.
        /// </summary>
        Task<ServiceResult<PageableProductInfoList>> GetByQueryAsync(QueryProductInfo productQuery, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default);
    }
}
