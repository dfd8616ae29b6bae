using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Products of the projects portal: count, look-up by part number and filtered pages.
    /// </summary>
    public class ProductsHandler : HandlerBase, IProductsHandler
    {
        public Task<ServiceResult<int>> GetCountAsync(CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
        {
            return GetResultAsync<int>("count" + Query(("language", language?.Name)), cancellationToken);
        }

        public async Task<ServiceResult<ProductInfo>> GetAsync(string partNumber, CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
        {
            var page = await GetByQueryAsync(new QueryProductInfo { PartNumber = partNumber, Language = language }, progress, cancellationToken);
            return new ServiceResult<ProductInfo> { ResponseInfo = page.ResponseInfo, Data = page.Data?.ProductInfos.FirstOrDefault() };
        }

        public async Task<ServiceResult<PageableProductInfoList>> GetByQueryAsync(QueryProductInfo productQuery, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
        {
            var query = productQuery ?? new QueryProductInfo();
            var relPath = Query(
                ("partnumber", query.PartNumber),
                ("productgroup", query.ProductGroup),
                ("language", query.Language?.Name),
                ("documenttypeid", query.DocumentTypeId == Guid.Empty ? null : (object)query.DocumentTypeId),
                ("state", query.ProductState == ProductState.Unknown ? null : (object)query.ProductState),
                ("offset", query.Offset),
                ("count", query.Count == int.MaxValue ? null : (object)query.Count));
            var result = await GetResultAsync<PageableProductInfoList>(relPath, cancellationToken);
            foreach (var product in result.Data?.ProductInfos ?? new ProductInfo[0])
            {
                product.ProductInfoLocation = ItemLocationType.Remote;
            }

            return result;
        }
    }
}
