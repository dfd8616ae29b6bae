/*
 * Exposes the catalog manager's products to the REST layer; every call refreshes the catalog first
 * and returns the product list it produces.
 */
using System.Collections.Generic;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;

namespace Zallevia.ToolSuite.Rest.Services
{
  public class CatalogService
  {
    private readonly ICatalogManager _catalogManager;

    public CatalogService(ICatalogManager catalogManager)
    {
      _catalogManager = catalogManager;
    }

    public IEnumerable<SuiteCatalogItem> GetProducts()
    {
      // The catalog is refreshed on each request rather than cached here, and the second out
      // result is discarded.
      _catalogManager.RefreshCatalog(out var products, out _, false);

      return products;
    }
  }
}
