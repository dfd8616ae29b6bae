/*
 * Catalog queries: headers or full items found by optional search text, items found by a list of
 * ids, and one item found by catalog path. It also maps a catalog item id to a tool id and raises
 * CatalogRefreshed.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface ICatalogService
{
	Task<CatalogItemHeader[]> GetCatalogItemHeadersAsync(string searchText = null);

	Task<CatalogItemData2[]> GetCatalogItemsAsync(string searchText = null);

	Task<CatalogItemData2[]> GetCatalogItemsAsync(params Guid[] catalogItemIds);

	CatalogItemData2 GetCatalogItem(string catalogPath);

	IEventSource<ICatalogService, object> CatalogRefreshed { get; }

	Guid GetToolGuid(Guid catalogItemId);
}
