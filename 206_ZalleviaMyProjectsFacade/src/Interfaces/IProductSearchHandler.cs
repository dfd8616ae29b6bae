/*
 * Declares a paged product search that passes each page to a callback as it arrives and returns
 * one outcome when the search ends.
 */
using Zallevia.Cloud.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
	public interface IProductSearchHandler
	{
		Task<ProductSearchResult> SearchForProductsAsync(string search, int pageSize, Action<List<Product>> pageResultHandler,
			CancellationToken cancellationToken = default, TimeSpan pollInterval = default);
	}
}
