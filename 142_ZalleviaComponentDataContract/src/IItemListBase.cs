/*
 * Read side of an item list: its parent item, its items and count, and lookup by index, by id or
 * by an array of ids. Changing and Changed events carry argument objects typed by the list's item
 * contract.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IItemListBase<TContract, TData> : IExportData<List<TData>> where TContract : IItemBase
{
	IItemBase Parent { get; }

	IEnumerable<TContract> Items { get; }

	IEventSource<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>> Changing { get; }

	IEventSource<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>> Changed { get; }

	TContract GetItem(int index);

	TContract GetItemOrDefault(int index);

	TContract GetItem(Guid id);

	TContract GetItemOrDefault(Guid id);

	IEnumerable<TContract> GetItems(Guid[] ids);

	bool ContainsItem(Guid id);

	int Count { get; }
}
