using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Ordered list of items with unique ids, owned by <see cref="Parent"/>. Every change is reported
    /// before (<see cref="Changing"/>) and after (<see cref="Changed"/>) it happens, to .NET handlers and
    /// to the contract's event sources; items in the list have it as their parent collection.
    /// Reads and writes are guarded by a reader-writer lock; the events are raised outside the write
    /// lock, inside an upgradeable read lock of the list.
    /// </summary>
    public class ItemList<T, TContract, TData> : IItemList<TContract, TData>, IEnumerable<T>, IHierarchicalCollection, IFindItem<T>
        where T : Item<TContract, TData>, TContract
        where TContract : IItemBase
        where TData : ItemData
    {
        private readonly List<T> _items = new List<T>();
        private readonly FastReaderWriterLock _syncRoot = new FastReaderWriterLock();

        private readonly EventSource<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>> _changingSource =
            new EventSource<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>>();

        private readonly EventSource<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>> _changedSource =
            new EventSource<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>>();

        public ItemList(IItemBase parent = null)
        {
            Parent = parent;
        }

        /// <summary>
        /// Raised before a change, with the items that leave and enter the list.
        /// </summary>
        public event EventHandler<ItemListEventArgs<T>> Changing;

        /// <summary>
        /// Raised after a change, with the items that left and entered the list.
        /// </summary>
        public event EventHandler<ItemListEventArgs<T>> Changed;

        /// <summary>
        /// The owner of the list.
        /// </summary>
        public IItemBase Parent { get; set; }

        public IEnumerable<T> Items => DoRead(() => _items.ToArray());

        public int Count => DoRead(() => _items.Count);

        public T this[int index] => GetItem(index);

        IEnumerable<TContract> IItemListBase<TContract, TData>.Items => Items.Cast<TContract>();

        IEventSource<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>> IItemListBase<TContract, TData>.Changing => _changingSource;

        IEventSource<IItemListBase<TContract, TData>, ItemListEventArgs<TContract>> IItemListBase<TContract, TData>.Changed => _changedSource;

        #region Locking

        public void DoRead(Action readAction) => _syncRoot.DoRead(readAction);

        public TResult DoRead<TResult>(Func<TResult> readFunction) => _syncRoot.DoRead(readFunction);

        /// <summary>
        /// Runs the action so that no other thread changes the list in between; the action may change
        /// the list itself.
        /// </summary>
        public void DoUpgradeableRead(Action readAction) => _syncRoot.DoUpgradeableRead(readAction);

        public TResult DoUpgradeableRead<TResult>(Func<TResult> readFunction) => _syncRoot.DoUpgradeableRead(readFunction);

        #endregion

        #region Item creation

        /// <summary>
        /// Creates a new item for <see cref="Add(Action{TContract})"/>; by default through the item's
        /// parameterless constructor.
        /// </summary>
        protected virtual T CreateItem()
        {
            return Activator.CreateInstance<T>();
        }

        /// <summary>
        /// Creates a new item with the given id; by default through the item's constructor taking the id.
        /// </summary>
        protected virtual T CreateItem(Guid id)
        {
            return (T)Activator.CreateInstance(typeof(T), id);
        }

        /// <summary>
        /// Creates an item from data; by default a new item that imports the data.
        /// </summary>
        protected virtual T CreateItem(TData dataItem, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
        {
            var item = CreateItem();
            item.ImportData(dataItem, importCache, idOverrideFunc);
            return item;
        }

        #endregion

        #region Lookup

        public int IndexOf(T item) => DoRead(() => _items.IndexOf(item));

        int IHierarchicalCollection.IndexOf(IItemBase item) => item is T typed ? IndexOf(typed) : -1;

        public bool Contains(T item) => DoRead(() => _items.Contains(item));

        public bool ContainsItem(Guid id) => TryGetItem(id, out _);

        public bool TryGetItem(Guid id, out T item)
        {
            item = DoRead(() => _items.FirstOrDefault(i => i.Id == id));
            return item != null;
        }

        public bool TryGetItem(Predicate<T> predicate, out T item)
        {
            item = DoRead(() => _items.FirstOrDefault(i => predicate(i)));
            return item != null;
        }

        /// <inheritdoc />
        public bool FindItem(Guid itemId, out T item) => TryGetItem(itemId, out item);

        /// <inheritdoc />
        public bool FindItem(Predicate<T> predicate, out T item) => TryGetItem(predicate, out item);

        /// <summary>
        /// Finds the item that the data describes: the item with the data's id. Data without an id
        /// matches nothing here; lists override this to match such data by other keys.
        /// </summary>
        public virtual bool FindItem(TData itemData, out T foundItem)
        {
            if (itemData?.Id != null)
            {
                return TryGetItem(itemData.Id.Value, out foundItem);
            }

            foundItem = null;
            return false;
        }

        public T GetItem(int index) => DoRead(() => _items[index]);

        public T GetItemOrDefault(int index) => DoRead(() => index >= 0 && index < _items.Count ? _items[index] : null);

        public T GetItem(Guid id)
        {
            if (!TryGetItem(id, out var item))
            {
                throw new KeyNotFoundException($"No item with id {id} in the list.");
            }

            return item;
        }

        public T GetItemOrDefault(Guid id) => TryGetItem(id, out var item) ? item : null;

        /// <summary>
        /// The items with the given ids, in the order of the ids; unknown ids are skipped.
        /// </summary>
        public IEnumerable<T> GetItems(Guid[] ids)
        {
            return DoRead(() => ids.Select(id => _items.FirstOrDefault(i => i.Id == id)).Where(i => i != null).ToArray());
        }

        TContract IItemListBase<TContract, TData>.GetItem(int index) => GetItem(index);

        TContract IItemListBase<TContract, TData>.GetItemOrDefault(int index) => GetItemOrDefault(index);

        TContract IItemListBase<TContract, TData>.GetItem(Guid id) => GetItem(id);

        TContract IItemListBase<TContract, TData>.GetItemOrDefault(Guid id) => GetItemOrDefault(id);

        IEnumerable<TContract> IItemListBase<TContract, TData>.GetItems(Guid[] ids) => GetItems(ids).Cast<TContract>();

        #endregion

        #region Changes of items

        public bool Add(T item) => Insert(-1, item);

        /// <summary>
        /// Inserts the item at the index (-1: at the end). Refused (false) for a null item, an index
        /// out of range, or an id that the list already holds.
        /// </summary>
        public bool Insert(int index, T item)
        {
            return item != null && InsertItems(index, new[] { item });
        }

        /// <summary>
        /// Adds the items at the end in one change; refused as a whole like <see cref="Insert(int,T)"/>.
        /// </summary>
        public bool AddRange(IEnumerable<T> items) => InsertItems(-1, items.ToArray());

        public bool Remove(T item)
        {
            return DoUpgradeableRead(() => item != null && RemoveAt(_items.IndexOf(item), 1));
        }

        private bool InsertItems(int index, T[] newItems)
        {
            return DoUpgradeableRead(() =>
            {
                if (index == -1)
                {
                    index = _items.Count;
                }

                var ids = new HashSet<Guid>(_items.Select(i => i.Id));
                if (index < 0 || index > _items.Count || newItems.Length == 0 || newItems.Any(i => i == null || !ids.Add(i.Id)))
                {
                    return false;
                }

                // An item that belongs to another collection throws here, before anything changes.
                foreach (var item in newItems)
                {
                    item.ParentCollection = this;
                }

                OnChanging(ItemListChangeAction.Add, null, newItems);
                _syncRoot.DoWrite(() => _items.InsertRange(index, newItems));
                OnChanged(ItemListChangeAction.Add, null, newItems);
                return true;
            });
        }

        private bool RemoveAt(int index, int count)
        {
            return DoUpgradeableRead(() =>
            {
                if (index < 0 || count <= 0 || index + count > _items.Count)
                {
                    return false;
                }

                var oldItems = _items.GetRange(index, count).ToArray();
                OnChanging(ItemListChangeAction.Remove, oldItems, null);
                _syncRoot.DoWrite(() => _items.RemoveRange(index, count));
                foreach (var item in oldItems)
                {
                    item.ParentCollection = null;
                }

                OnChanged(ItemListChangeAction.Remove, oldItems, null);
                return true;
            });
        }

        /// <summary>
        /// Replaces the items at the given indexes by new ones in one change; refused when an index is
        /// out of range or a new id is held by an item that stays.
        /// </summary>
        private bool ReplaceItems(int[] indexes, T[] newItems)
        {
            return DoUpgradeableRead(() =>
            {
                if (indexes.Length == 0 || indexes.Any(i => i < 0 || i >= _items.Count) || newItems.Any(i => i == null))
                {
                    return false;
                }

                var remainingIds = new HashSet<Guid>(_items.Where((item, i) => !indexes.Contains(i)).Select(i => i.Id));
                if (newItems.Any(i => !remainingIds.Add(i.Id)))
                {
                    return false;
                }

                var oldItems = indexes.Select(i => _items[i]).ToArray();
                foreach (var item in newItems)
                {
                    item.ParentCollection = this;
                }

                OnChanging(ItemListChangeAction.Replace, oldItems, newItems);
                _syncRoot.DoWrite(() =>
                {
                    for (var i = 0; i < indexes.Length; i++)
                    {
                        _items[indexes[i]] = newItems[i];
                    }
                });
                foreach (var item in oldItems)
                {
                    item.ParentCollection = null;
                }

                OnChanged(ItemListChangeAction.Replace, oldItems, newItems);
                return true;
            });
        }

        /// <inheritdoc />
        public bool Move(int oldIndex, int newIndex)
        {
            return DoUpgradeableRead(() =>
            {
                if (oldIndex < 0 || oldIndex >= _items.Count || newIndex < 0 || newIndex >= _items.Count)
                {
                    return false;
                }

                var moved = new[] { _items[oldIndex] };
                OnChanging(ItemListChangeAction.Move, moved, moved);
                _syncRoot.DoWrite(() =>
                {
                    _items.RemoveAt(oldIndex);
                    _items.Insert(newIndex, moved[0]);
                });
                OnChanged(ItemListChangeAction.Move, moved, moved);
                return true;
            });
        }

        /// <inheritdoc />
        public void Clear()
        {
            DoUpgradeableRead(() =>
            {
                if (_items.Count == 0)
                {
                    return;
                }

                var oldItems = _items.ToArray();
                OnChanging(ItemListChangeAction.Clear, oldItems, null);
                _syncRoot.DoWrite(() => _items.Clear());
                foreach (var item in oldItems)
                {
                    item.ParentCollection = null;
                }

                OnChanged(ItemListChangeAction.Clear, oldItems, null);
            });
        }

        #endregion

        #region IItemList

        public TContract Add(Guid id, Action<TContract> initAction = null) => Insert(-1, id, initAction);

        public TContract Add(Action<TContract> initAction = null) => Insert(-1, initAction);

        public TContract Add(TData data) => Insert(-1, data);

        public IEnumerable<TContract> AddRange(TData[] data) => InsertRange(-1, data);

        public TContract Insert(int index, Guid id, Action<TContract> initAction = null)
        {
            var item = CreateItem(id);
            initAction?.Invoke(item);
            return Insert(index, item) ? item : default(TContract);
        }

        public TContract Insert(int index, Action<TContract> initAction = null)
        {
            var item = CreateItem();
            initAction?.Invoke(item);
            return Insert(index, item) ? item : default(TContract);
        }

        public TContract Insert(int index, TData data)
        {
            var item = CreateItem(data, new Dictionary<object, object>());
            return Insert(index, item) ? item : default(TContract);
        }

        /// <summary>
        /// Creates an item for each data and inserts them in one change; nothing is inserted when the
        /// list refuses them.
        /// </summary>
        public IEnumerable<TContract> InsertRange(int index, TData[] data)
        {
            var importCache = new Dictionary<object, object>();
            var items = data.Select(d => CreateItem(d, importCache)).ToArray();
            return InsertItems(index, items) ? items.Cast<TContract>().ToArray() : new TContract[0];
        }

        public bool Remove(Guid id)
        {
            return DoUpgradeableRead(() => RemoveAt(_items.FindIndex(i => i.Id == id), 1));
        }

        public bool Remove(int index) => RemoveAt(index, 1);

        public bool RemoveRange(int index, int count) => RemoveAt(index, count);

        /// <summary>
        /// Removes the items with the given ids in one change; false when none of them is in the list.
        /// </summary>
        public bool RemoveMany(Guid[] ids)
        {
            return DoUpgradeableRead(() =>
            {
                var oldItems = _items.Where(i => ids.Contains(i.Id)).ToArray();
                if (oldItems.Length == 0)
                {
                    return false;
                }

                OnChanging(ItemListChangeAction.Remove, oldItems, null);
                _syncRoot.DoWrite(() => _items.RemoveAll(i => oldItems.Contains(i)));
                foreach (var item in oldItems)
                {
                    item.ParentCollection = null;
                }

                OnChanged(ItemListChangeAction.Remove, oldItems, null);
                return true;
            });
        }

        public TContract Replace(int index, TData data)
        {
            var item = CreateItem(data, new Dictionary<object, object>());
            return ReplaceItems(new[] { index }, new[] { item }) ? item : default(TContract);
        }

        /// <summary>
        /// Replaces the items from the index on by items created from the data, in one change.
        /// </summary>
        public IEnumerable<TContract> ReplaceRange(int index, TData[] data)
        {
            var importCache = new Dictionary<object, object>();
            var items = data.Select(d => CreateItem(d, importCache)).ToArray();
            var indexes = System.Linq.Enumerable.Range(index, items.Length).ToArray();
            return ReplaceItems(indexes, items) ? items.Cast<TContract>().ToArray() : new TContract[0];
        }

        /// <summary>
        /// Replaces each item with the given id by an item created from its data, in one change;
        /// nothing is replaced when an id is not in the list.
        /// </summary>
        public IEnumerable<TContract> ReplaceMany((Guid Id, TData Data)[] items)
        {
            return DoUpgradeableRead(() =>
            {
                var indexes = items.Select(i => _items.FindIndex(item => item.Id == i.Id)).ToArray();
                if (indexes.Any(i => i < 0))
                {
                    return new TContract[0];
                }

                var importCache = new Dictionary<object, object>();
                var newItems = items.Select(i => CreateItem(i.Data, importCache)).ToArray();
                return ReplaceItems(indexes, newItems) ? newItems.Cast<TContract>().ToArray() : new TContract[0];
            });
        }

        #endregion

        #region Import and export

        public List<TData> ExportData() => ExportData(new Dictionary<object, object>());

        /// <summary>
        /// Whether the item is written when the list is exported; every item is by default.
        /// </summary>
        protected virtual bool CanExportItem(T item) => true;

        /// <summary>
        /// Exports the items that can be exported through the shared cache, so an item reached twice is written once.
        /// </summary>
        public List<TData> ExportData(Dictionary<object, object> exportCache)
        {
            return Items.Where(CanExportItem).Select(i => i.ExportData(exportCache)).ToList();
        }

        public void ImportData(IEnumerable<TData> data) => ImportData(data, new Dictionary<object, object>());

        public void ImportData(IEnumerable<TData> data, Func<ItemData, Guid> idOverrideFunc) => ImportData(data, new Dictionary<object, object>(), idOverrideFunc);

        /// <summary>
        /// Merges the data into the list: data that describes an item of the list (<see cref="FindItem(TData, out T)"/>)
        /// updates it, the other data becomes new items, added at the end in one change. Items that
        /// the data does not name stay. With an id override every data becomes a new item. Null data
        /// changes nothing.
        /// </summary>
        public void ImportData(IEnumerable<TData> data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
        {
            if (data == null)
            {
                return;
            }

            DoUpgradeableRead(() =>
            {
                var newItems = new List<T>();
                foreach (var dataItem in data.Where(d => d != null))
                {
                    if (idOverrideFunc == null && FindItem(dataItem, out var existing))
                    {
                        existing.ImportData(dataItem, importCache);
                    }
                    else
                    {
                        newItems.Add(CreateItem(dataItem, importCache, idOverrideFunc));
                    }
                }

                if (newItems.Count > 0 && !InsertItems(-1, newItems.ToArray()))
                {
                    throw new InvalidOperationException("Imported items hold ids that the list already has.");
                }
            });
        }

        #endregion

        #region Events

        /// <summary>
        /// Called before a change; raises <see cref="Changing"/> and the contract's event source.
        /// </summary>
        protected virtual void OnChanging(ItemListChangeAction action, T[] oldItems, T[] newItems)
        {
            Changing?.Invoke(this, new ItemListEventArgs<T>(action, oldItems, newItems));
            _changingSource.Invoke(this, () => ToContractArgs(action, oldItems, newItems));
        }

        /// <summary>
        /// Called after a change; raises <see cref="Changed"/> and the contract's event source.
        /// </summary>
        protected virtual void OnChanged(ItemListChangeAction action, T[] oldItems, T[] newItems)
        {
            Changed?.Invoke(this, new ItemListEventArgs<T>(action, oldItems, newItems));
            _changedSource.Invoke(this, () => ToContractArgs(action, oldItems, newItems));
        }

        private static ItemListEventArgs<TContract> ToContractArgs(ItemListChangeAction action, T[] oldItems, T[] newItems)
        {
            return new ItemListEventArgs<TContract>(action, oldItems?.Cast<TContract>().ToArray(), newItems?.Cast<TContract>().ToArray());
        }

        #endregion

        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
