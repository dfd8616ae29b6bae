using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.SDK.Data;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade
{
  /// <summary>
  /// Implementation of the IProductHandler interface.
  /// </summary>
  /// <seealso cref="HandlerBase" />
  public class ProductHandler : HandlerBase, IProductHandler
  {
    private readonly IDatastore _datastore;

    /// <summary>
    /// Initializes a new instance of the <see cref="ProductHandler" /> class.
    /// </summary>
    /// <param name="client">The client that implements the communication to the cloud API.</param>
    /// <param name="datastore">The driver to observe the local cache.</param>
    /// <param name="timeOutSec">The time out in seconds for Cloud API requests.</param>
    /// <exception cref="ArgumentNullException">datastore</exception>
    public ProductHandler(ICloudClient client, IDatastore datastore, int timeOutSec = 60)
    : base(client, timeOutSec)
    {
      _datastore = datastore ?? throw new ArgumentNullException(nameof(datastore));
    }

    /// <summary>
    /// Searches for products using the given search term.
    /// </summary>
    /// <param name="search">The search text.</param>
    /// <param name="pageSize">Size of the results pages.</param>
    /// <param name="pageResultHandler">An handler which is called when a subset of products is found.</param>
    /// <param name="productIds">An optional list of products to filter the results on.</param>
    /// <param name="cancellationToken">A token for cancellation of the task.</param>
    /// <param name="pollInterval">The time interval after that the next set of products is queried if the last one was filled</param>
    /// <returns>The found products, or errors in the case of a failure.</returns>
    /// <exception cref="HttpRequestException">The operation was aborted due to an unexpected HTTP response.</exception>
    /// <exception cref="TaskCanceledException">The operation was canceled.</exception>
    /// <exception cref="Exception">An unexpected/unknown exception has ocurred.</exception>
    public async Task<ProductResult> SearchForProductsAsync(string search, int pageSize, Action<List<Product>> pageResultHandler = null, List<Guid> productIds = null, CancellationToken cancellationToken = default(CancellationToken), TimeSpan pollInterval = default(TimeSpan))
    {
      // The offset counts items rather than pages, so it moves forward by the actual page size
      // returned.
      var offset = 0;
      var products = new List<Product>();

      // A zero interval means "not given" and becomes one second, so a delay of zero cannot be
      // requested.
      if (pollInterval == default(TimeSpan))
        pollInterval = new TimeSpan(0, 0, 1);

      // The deadline uses local wall-clock time and is checked only after each page arrives, so
      // one slow request can run well past TimeOutSec before ClientTimeout is reported.
      var timeOut = DateTime.Now + new TimeSpan(0, 0, TimeOutSec);

      try
      {
        // The reachability probe runs only after an earlier network failure; while the flag is
        // true, searching starts right away.
        if (!IsRemoteHostReachable)
        {
          if (!(await IntelligentDeploymentHostReachableAsync()))
          {
            return new ProductResult(ProductResult.ProductConclusion.NotReachable, null, null);
          }
        }

        while (true)
        {
          var page = await Client.ProductSearchHandler.GetProductsAsync(search, offset, pageSize, cancellationToken, productIds);
          // This is checked after the fetch, so a page that arrives after cancellation is thrown
          // away instead of being handed to pageResultHandler.
          if (cancellationToken.IsCancellationRequested)
          {
            throw new TaskCanceledException($"Cancellation was requested on handling page with offset {offset}");
          }
          
          if (timeOut < DateTime.Now)
          {
            // Pages already passed to pageResultHandler are not sent again, and the result holds
            // no products even though some were delivered.
            return new ProductResult(ProductResult.ProductConclusion.ClientTimeout, null, null);
          }

          if (page.Count > 0)
          {
            products.AddRange(page);
            pageResultHandler?.Invoke(page);
          }

          // A short page marks the end. If the total is an exact multiple of pageSize, one extra
          // empty page is fetched. A pageSize of zero or less returns after the first page.
          if (page.Count < pageSize)
          {
            return new ProductResult(ProductResult.ProductConclusion.Success, products, null);
          }

          // Example: with pageSize 50, full pages move the offset 0 → 50 → 100 before the next
          // request.
          offset += page.Count;
          await Task.Delay(pollInterval, cancellationToken);
        }
      }
      catch (OperationCanceledException)
      {
        // Rethrown so that cancellation, including a TaskCanceledException from Task.Delay, is not
        // caught by the general handler below.
        throw;
      }
      catch (HttpRequestException exception)
      {
        if (exception.InnerException is WebException webException)
        {
          // Only these transport failures mark the host unreachable. Other HTTP failures give
          // Error and leave the flag as it is.
          if (webException.Status == WebExceptionStatus.NameResolutionFailure ||
            webException.Status == WebExceptionStatus.ConnectFailure ||
            webException.Status == WebExceptionStatus.KeepAliveFailure)
          {
            IsRemoteHostReachable = false;
            return new ProductResult(ProductResult.ProductConclusion.NotReachable, null, exception);
          }
        }

        return new ProductResult(ProductResult.ProductConclusion.Error, null, exception);
      }
      catch (Exception exception)
      {
        return new ProductResult(ProductResult.ProductConclusion.Error, null, exception);
      }
    }

    /// <summary>
    /// Get all products from the local database.
    /// </summary>
    /// <returns>The found products, or errors in the case of a failure.</returns>
    public Task<ProductResult> GetProductsLocallyAsync()
    {
      // The query runs lazily inside Select, so datastore errors or a malformed Id appear when the
      // caller enumerates, not inside this method.
      var productEntities = _datastore.ProductInfoRepository.GetAll();
      var products = productEntities.Select(e => new Product
      {
        Guid = new Guid(e.Id),
        TypeCode = e.TypeCode,
        PartNumber = e.PartNumber,
        ProductGroup = e.ProductGroup,
        Language = e.Language?.ToString() ?? string.Empty,
        State = e.ProductState,
        Description = e.GetLocalisedString("Description", e.Language),
        Url = e.GetLocalisedString("Url", e.Language)
      });

      return Task.FromResult(new ProductResult(ProductResult.ProductConclusion.Success, products, null));
    }

    /// <summary>
    /// Retrieves the project topology for the given order codes.
    /// </summary>
    /// <param name="orderCode1">The 1st order code.</param>
    /// <param name="orderCode2">The 2nd order code. This one is optional.</param>
    /// <param name="cancellationToken">A token for cancellation of the task.</param>
    /// <returns>The found topology, or errors in the case of a failure.</returns>
    /// <exception cref="Exception">An unexpected/unknown exception has ocurred.</exception>
    public async Task<OrderCodeResult> GetTopologyFromOrderCodeAsync(string orderCode1, string orderCode2, CancellationToken cancellationToken = default(CancellationToken))
    {
      try
      {
        // Same lazy reachability check as the search: the probe runs only after a failure has been
        // recorded.
        if (!IsRemoteHostReachable)
        {
          if (!(await IntelligentDeploymentHostReachableAsync()))
          {
            return new OrderCodeResult(OrderCodeResult.OrderCodeConclusion.NotReachable, null, null);
          }
        }

        IBuffer buffer = new SegmentedMemoryBuffer();
        var topology = await Client.ProductSearchHandler.GetTopologyFromOrderCodeAsync(orderCode1, orderCode2, null, cancellationToken);
        
        // We would like to create these objects directly from a string in the client lib,
        // but the client lib has no access to the SDK, where this type is defined.
        var parsed = JsonConvert.DeserializeAnonymousType(topology, new[] { new { id = "", partNumber = "" } });
        // An empty array gives empty id and partNumber values, which are written into the document
        // anyway.
        var id = parsed.Length > 0 ? parsed[0].id : "";
        var partNumber = parsed.Length > 0 ? parsed[0].partNumber : "";

        // Example: "A1" and "B2" give the name "A1 B2"; a blank second code gives just "A1".
        var name = orderCode1 + (string.IsNullOrWhiteSpace(orderCode2) ? "" : (" " + orderCode2));
        var guid = Guid.NewGuid();
        var version = new Version(0, 3);
        var stream = buffer.Open();
        // The name and order codes are put into the JSON text without escaping, so a quote or
        // backslash in an order code produces invalid JSON. The same guid is used for both the
        // project id and its single node.
        var header = Encoding.UTF8.GetBytes($"{{\"id\":\"{guid:D}\",\"name\":\"{name}\",\"description\":\"\",\"version\":\"{version}\",\"nodes\":[{{\"id\":\"{guid:D}\",\"name\":\"{name}\",\"type\":\"Component\",\"groupId\":null,\"mainComponent\":\"{id}\",\"solutionId\":null,\"groupDimension\":null,\"components\":");
        var footer = Encoding.UTF8.GetBytes(",\"componentConfiguration\":{\"kmat\":\"" + partNumber + "\",\"identCode\":\"" + orderCode1 + "\",\"identCode2\":" + (string.IsNullOrWhiteSpace(orderCode2) ? "null" : ("\"" + orderCode2 + "\"")) + "},\"description\":null,\"visualization\":null,\"url\":null}],\"edges\":[],\"additionalNodeData\":[]}");
        await stream.WriteAsync(header, 0, header.Length);
        // The raw service response is copied unchanged as the value of "components", so it has to
        // be a valid JSON value.
        await new System.IO.MemoryStream(Encoding.UTF8.GetBytes(topology)).CopyToAsync(stream);
        await stream.WriteAsync(footer, 0, footer.Length);
        // The stream is closed before the buffer is named and returned. An exception thrown
        // earlier leaves the stream open.
        stream.Close();
        buffer.Name = name;

        return new OrderCodeResult(OrderCodeResult.OrderCodeConclusion.Success, buffer, null);
      }
      catch (TimeoutException exception)
      {
        return new OrderCodeResult(OrderCodeResult.OrderCodeConclusion.ClientTimeout, null, exception);
      }
      catch (OperationCanceledException)
      {
        throw;
      }
      catch (HttpRequestException exception)
      {
        // Unlike the search, every HttpRequestException here marks the host unreachable and
        // reports NotReachable, whatever its inner cause.
        IsRemoteHostReachable = false;
        return new OrderCodeResult(OrderCodeResult.OrderCodeConclusion.NotReachable, null, exception);
      }
      catch (Exception exception)
      {
        return new OrderCodeResult(OrderCodeResult.OrderCodeConclusion.Error, null, exception);
      }
    }
  }
}
