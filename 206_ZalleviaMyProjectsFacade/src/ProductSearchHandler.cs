/*
 * Runs a paged product search through the cloud client, passing each non-empty page to the
 * caller's callback and returning a ProductSearchResult that says how the search ended. The first
 * page is fetched at once; later pages are polled at a fixed interval until a short page, the
 * deadline or cancellation. Connect-level HTTP failures clear the shared IsRemoteHostReachable
 * flag.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Facade.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade
{
	public class ProductSearchHandler : HandlerBase, Interfaces.IProductSearchHandler
	{
		public ProductSearchHandler(ICloudClient client, int timeOutSec = 20) : base(client, timeOutSec)
		{
		}

		public async Task<ProductSearchResult> SearchForProductsAsync(string search, int pageSize, Action<List<Product>> pageResultHandler, CancellationToken cancellationToken = default, TimeSpan pollInterval = default)
		{
			var offset = 0;
			var readingCompleted = false;
			// A zero interval, which is the default, becomes one second between page requests.
			if (pollInterval == default)
			{
				pollInterval = new TimeSpan(0, 0, 1);
			}

			try
			{
				// After a host was marked unreachable, the search goes ahead only if
				// IntelligentDeploymentHostReachableAsync returns true.
				if (!IsRemoteHostReachable)
				{
					if (!await IntelligentDeploymentHostReachableAsync())
					{
						return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.NotReachable, null);
					}
				}

				var result = await Client.ProductSearchHandler.GetProductsAsync(search, offset, pageSize, cancellationToken);
				if (result.Count > 0)
				{
					pageResultHandler(result);
				}

				// Checked after the callback, so cancellation raised while a page is handled ends
				// as Canceled.
				if (cancellationToken.IsCancellationRequested)
				{
					throw new TaskCanceledException("Cancellation was requested on first page handling");
				}

				// A page shorter than pageSize ends paging. With pageSize 50 and pages of 50 then
				// 20, the reads use offsets 0 and 50, and the search ends with Success.
				readingCompleted = result.Count < pageSize;
				offset += result.Count;
			}
			catch (TaskCanceledException tce)
			{
				return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.Canceled, tce);
			}
			catch (HttpRequestException hre)
			{
				// Name-resolution and connect failures clear the reachability flag and give
				// NotReachable; any other HTTP failure gives Error.
				var wex = hre.InnerException as WebException;
				if (wex != null)
				{
					if (wex.Status == WebExceptionStatus.NameResolutionFailure
							|| wex.Status == WebExceptionStatus.ConnectFailure)
					{
						IsRemoteHostReachable = false;
						return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.NotReachable, hre);
					}
				}
				return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.Error, hre);
			}
			catch (Exception e)
			{
				return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.Error, e);
			}

			// The deadline starts after the first page, so TimeOutSec limits only the polling
			// loop.
			var timeout = DateTime.Now + new TimeSpan(0, 0, TimeOutSec);
			try
			{
				while (!readingCompleted)
				{
					// A cancellation during this wait throws TaskCanceledException, which returns
					// Canceled.
					await Task.Delay(pollInterval, cancellationToken);
					var result = await Client.ProductSearchHandler.GetProductsAsync(search, offset, pageSize, cancellationToken);
					if (result.Count > 0)
					{
						pageResultHandler(result);
					}

					if (cancellationToken.IsCancellationRequested)
					{
						throw new TaskCanceledException($"Cancellation was requested on handling page with offset {offset}");
					}

					// Checked after the callback, so a page fetched past the deadline still
					// reaches the caller before ClientTimeout.
					if (timeout < DateTime.Now)
					{
						return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.ClientTimeout, null);
					}

					readingCompleted = result.Count < pageSize;
					offset += result.Count;
				}

				return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.Success, null);
			}
			catch (TaskCanceledException tce)
			{
				return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.Canceled, tce);
			}
			catch (HttpRequestException hre)
			{
				var wex = hre.InnerException as WebException;
				if (wex != null)
				{
					if (wex.Status == WebExceptionStatus.NameResolutionFailure
							|| wex.Status == WebExceptionStatus.ConnectFailure)
					{
						IsRemoteHostReachable = false;
						return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.NotReachable, hre);
					}
				}
				return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.Error, hre);
			}
			catch (Exception e)
			{
				return new ProductSearchResult(ProductSearchResult.ProductSearchConclusion.Error, e);
			}
		}
	}

	/// <summary>
	/// InnerException is null for Success, ClientTimeout and a failed reachability check.
	/// </summary>
	public struct ProductSearchResult
	{
		public ProductSearchResult(ProductSearchConclusion conclusion, Exception innerException)
		{
			Conclusion = conclusion;
			InnerException = innerException;
		}

		public Exception InnerException { get; }
		public ProductSearchConclusion Conclusion { get; }

		/// <summary>
		/// Failures are negative, success is zero, and stops without an error are positive.
		/// </summary>
		public enum ProductSearchConclusion
		{
			NotReachable = -2,
			Error = -1,
			Success = 0,
			ClientTimeout = 1,
			Canceled = 2
		}
	}
}
