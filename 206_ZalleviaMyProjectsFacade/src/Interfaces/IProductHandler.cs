/*
 * Contract for products: a paged search that can hand each page to a callback and narrow by
 * product ids, a local product listing, and resolving a topology from one or two order codes.
 */
using Zallevia.Cloud.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IProductHandler
    {
        Task<ProductResult> SearchForProductsAsync(string search, int pageSize,
        Action<List<Product>> pageResultHandler = null,
        List<Guid> productIds = null, CancellationToken cancellationToken = default,
        TimeSpan pollInterval = default);

        Task<ProductResult> GetProductsLocallyAsync();

        Task<OrderCodeResult> GetTopologyFromOrderCodeAsync(string orderCode1, string orderCode2 = null,
            CancellationToken cancellationToken = default);
    }
}
