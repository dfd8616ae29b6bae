/*
 * Declares a paged text search for products with an optional Guid filter, and a topology lookup
 * from one or two order codes that returns a string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Cloud.Interfaces
{
    public interface IProductSearchHandler
    {
        Task<List<Product>> GetProductsAsync(string search, int offset, int count, System.Threading.CancellationToken cancellationToken, IEnumerable<Guid> productIds = null);
        Task<string> GetTopologyFromOrderCodeAsync(string orderCode1, string orderCode2 = null, IProgress<HttpProgressEventArgs> progress = null, System.Threading.CancellationToken cancellationToken = default);
    }
}
