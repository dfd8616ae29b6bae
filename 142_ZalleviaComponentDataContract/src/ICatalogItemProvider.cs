/*
 * Source of catalog items and of localized strings looked up by id. WaitReadyAsync returns a task
 * callers can await. Refreshed and CatalogItemsChanged let listeners follow reloads and changes to
 * the item list.
 */
using System;
using System.Threading.Tasks;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface ICatalogItemProvider
{
	StringDataTable Strings { get; set; }

	CatalogItemData2[] GetCatalogItems(bool allVersions = false);

	IEventSource<ICatalogItemProvider, bool> Refreshed { get; }

	IEventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>> CatalogItemsChanged { get; }

	Task WaitReadyAsync();

	CatalogItemData2 GetCatalogItem(Guid id);

	StringData GetString(Guid id, string language = null);
}
