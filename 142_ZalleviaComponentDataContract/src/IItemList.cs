/*
 * Editable, ordered list of items addressed by Guid or by index. A single item is added or
 * inserted from an id, from nothing or from a data object; the id and empty forms take an optional
 * callback that receives the new item. Ranges can be added, inserted, replaced or removed by
 * index. Batches matched by id can be replaced or removed, and items can be moved or cleared.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

public interface IItemList<TContract, TData> : IItemListBase<TContract, TData>, IExportData<List<TData>>, IImportData<IEnumerable<TData>> where TContract : IItemBase
{
	TContract Add(Guid id, Action<TContract> initAction = null);

	TContract Add(Action<TContract> initAction = null);

	TContract Add(TData data);

	IEnumerable<TContract> AddRange([PassThrough] TData[] data);

	TContract Insert(int index, Guid id, Action<TContract> initAction = null);

	TContract Insert(int index, Action<TContract> initAction = null);

	TContract Insert(int index, TData data);

	IEnumerable<TContract> InsertRange(int index, [PassThrough] TData[] data);

	bool Remove(Guid id);

	bool Remove(int index);

	bool RemoveRange(int index, int count);

	bool RemoveMany(Guid[] ids);

	TContract Replace(int index, TData data);

	IEnumerable<TContract> ReplaceRange(int index, [PassThrough] TData[] data);

	/// <summary>
	/// Each tuple pairs an existing item's id with the data that replaces it.
	/// </summary>
	IEnumerable<TContract> ReplaceMany([PassThrough] (Guid Id, TData Data)[] items);

	bool Move(int oldIndex, int newIndex);

	void Clear();
}
