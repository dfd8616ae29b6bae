using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Zallevia.Cloud.Interfaces;

namespace Zallevia.Cloud.Client
{
    /// <summary>
    /// Product search of the ID service and the topology that belongs to an order code.
    /// </summary>
    public class ProductSearchHandler : HandlerBase, IProductSearchHandler
    {
        public Task<List<Product>> GetProductsAsync(string search, int offset, int count, CancellationToken cancellationToken, IEnumerable<Guid> productIds = null)
        {
            var ids = productIds?.ToList();
            var relPath = Query(("search", search), ("offset", offset), ("count", count),
                ("ids", ids == null || ids.Count == 0 ? null : string.Join(",", ids)));
            return GetOrThrowAsync<List<Product>>(relPath, cancellationToken);
        }

        public async Task<string> GetTopologyFromOrderCodeAsync(string orderCode1, string orderCode2 = null, IProgress<HttpProgressEventArgs> progress = null, CancellationToken cancellationToken = default)
        {
            var (content, httpStatus) = await HttpAction(cancellationToken, "topology" + Query(("orderCode1", orderCode1), ("orderCode2", orderCode2)));
            if (httpStatus == HttpStatusCode.OK)
                return content;
            throw new HttpRequestException(content);
        }
    }
}
