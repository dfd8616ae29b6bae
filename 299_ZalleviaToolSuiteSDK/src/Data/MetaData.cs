/*
 * Stores typed, optionally named values as MetaDataItem objects and raises a property change
 * whenever one is added, removed or changes value. _items is the authoritative list. _itemsByName
 * is a name index updated only from the CollectionChanged events of _items, so every change must
 * go through _items. Public members lock _syncRoot. Lookups take the first item under a name whose
 * runtime type is MetaDataItem<TValue>, so one name can hold values of several types, and a null
 * name maps to the string.Empty key.
 */
using System.Collections.Specialized;
using Zallevia.ToolSuite.SDK.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
namespace Zallevia.ToolSuite.SDK.Data
{
    public sealed class MetaData : Zallevia.ToolSuite.SDK.NotificationObject
    {
        /// <summary>
        /// Maps each name to the list of items sharing it. Items_CollectionChanged drops a name
        /// once its list is empty.
        /// </summary>
        private readonly MultiDictionary<string, MetaDataItem> _itemsByName;
        private readonly ObservableCollection<MetaDataItem> _items;
        private readonly object _syncRoot = new object();
        public MetaData()
        {
            _items = new ObservableCollection<MetaDataItem>();
            _itemsByName = new MultiDictionary<string, MetaDataItem>();
            _items.CollectionChanged += Items_CollectionChanged;
        }
        /// <summary>
        /// Keeps the name index and the ValueChanged subscriptions in step with _items. Each
        /// affected item is reported by its name, or by its value type's name when it has no name.
        /// </summary>
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                    // Replace supplies both old and new items, so removals are handled first and
                    // additions after.
                    if (e.OldItems != null)
                    {
                        foreach (MetaDataItem removedItem in e.OldItems)
                        {
                            if (_itemsByName.TryGetValue(removedItem.Name, out List<MetaDataItem> nameList))
                            {
                                nameList.Remove(removedItem);
                                if (nameList.Count == 0)
                                {
                                    _itemsByName.Remove(removedItem.Name);
                                }
                            }
                            removedItem.ValueChanged -= MetaDataItem_ValueChanged;
                            OnPropertyChanged(string.IsNullOrEmpty(removedItem.Name) ? removedItem.ValueType.Name : removedItem.Name);
                        }
                    }
                    if (e.NewItems != null)
                    {
                        foreach (MetaDataItem addedItem in e.NewItems)
                        {
                            _itemsByName.Add(addedItem.Name, addedItem);
                            addedItem.ValueChanged += MetaDataItem_ValueChanged;
                            OnPropertyChanged(string.IsNullOrEmpty(addedItem.Name) ? addedItem.ValueType.Name : addedItem.Name);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Clear raises Reset after _items is already empty. Every indexed item is
                    // therefore unhooked and dropped, and then whatever Items holds now is indexed
                    // again.
                    foreach (MetaDataItem removedItem in _itemsByName.Values.SelectMany(itemList => itemList).ToArray())
                    {
                        removedItem.ValueChanged -= MetaDataItem_ValueChanged;
                        _itemsByName.Remove(removedItem.Name);
                        OnPropertyChanged(string.IsNullOrEmpty(removedItem.Name) ? removedItem.ValueType.Name : removedItem.Name);
                    }
                    // Items takes _syncRoot again. This works because Monitor locks are reentrant
                    // and ClearItems holds the lock on the same thread.
                    foreach (MetaDataItem addedItem in Items)
                    {
                        _itemsByName.Add(addedItem.Name, addedItem);
                        addedItem.ValueChanged += MetaDataItem_ValueChanged;
                        OnPropertyChanged(string.IsNullOrEmpty(addedItem.Name) ? addedItem.ValueType.Name : addedItem.Name);
                    }
                    break;
            }
        }
        private void MetaDataItem_ValueChanged(object sender, System.EventArgs e)
        {
            MetaDataItem item = (MetaDataItem)sender;
            OnPropertyChanged(string.IsNullOrEmpty(item.Name) ? item.ValueType.Name : item.Name);
        }
        /// <summary>
        /// Returns a snapshot array, so callers can enumerate it while the collection changes.
        /// </summary>
        public IEnumerable<MetaDataItem> Items
        {
            get
            {
                lock (_syncRoot)
                {
                    return _items.ToArray();
                }
            }
        }
        public void AddItem(MetaDataItem item)
        {
            lock (_syncRoot)
            {
                _items.Add(item);
            }
        }
        public bool RemoveItem(MetaDataItem item)
        {
            lock (_syncRoot)
            {
                return _items.Remove(item);
            }
        }
        public void ClearItems()
        {
             lock (_syncRoot)
            {
                _items.Clear();
            }
        }

        /// <summary>
        /// Returns the value of the first MetaDataItem&lt;TValue&gt; under the name. It returns
        /// default(TValue) when the name is absent or holds only other types; for example, a name
        /// holding only a string yields 0 when read as int.
        /// </summary>
        public TValue GetValueOrDefault<TValue>(string name = null)
        {
            lock (_syncRoot)
            {
                if (_itemsByName.TryGetValue(EnsureValidName(name), out List<MetaDataItem> itemList))
                {
                    MetaDataItem<TValue> item = itemList.OfType<MetaDataItem<TValue>>().FirstOrDefault();
                    if (item != null)
                    {
                        return item.Value;
                    }
                }

                return default;
            }
        }

        public TValue GetValue<TValue>(string name = null)
        {
            lock (_syncRoot)
            {
                // Unlike GetValueOrDefault, First throws InvalidOperationException when the name
                // holds no item of this type.
                return _itemsByName[EnsureValidName(name)].OfType<MetaDataItem<TValue>>().First().Value;
            }
        }

        public IEnumerable<TValue> GetValues<TValue>(string name = null)
        {
            IEnumerable<TValue> valueList;
            lock (_syncRoot)
            {
                if (!_itemsByName.TryGetValue(EnsureValidName(name), out List<MetaDataItem> items))
                {
                    valueList = System.Array.Empty<TValue>();
                }
                else
                {
                    // The Select is deferred. It runs over the live item list when the caller
                    // enumerates it, after the lock has been released.
                    valueList = items.OfType<MetaDataItem<TValue>>().Select(m => m.Value);
                }
            }
            return valueList;
        }

        private static string EnsureValidName(string name)
        {
            return name ?? string.Empty;
        }

        public void ClearValue<TValue>(string name = null)
        {
            lock (_syncRoot)
            {
                if (_itemsByName.TryGetValue(EnsureValidName(name), out List<MetaDataItem> itemList))
                {
                    // Only the first item of this type is removed; the CollectionChanged handler
                    // then updates the index.
                    MetaDataItem<TValue> item = itemList.OfType<MetaDataItem<TValue>>().FirstOrDefault();
                    if (item != null)
                    {
                        _items.Remove(item);
                    }
                }
            }
        }

        public bool HasValue<TValue>(string name = null)
        {
            lock (_syncRoot)
            {
                return _itemsByName.TryGetValue(EnsureValidName(name), out List<MetaDataItem> itemList) && itemList.OfType<MetaDataItem<TValue>>().FirstOrDefault() != null;
            }
        }

        public bool TryGetValue<TValue>(out TValue value, string name = null)
        {
            lock (_syncRoot)
            {
                if (_itemsByName.TryGetValue(EnsureValidName(name), out List<MetaDataItem> itemList))
                {
                    // The loop returns on its first pass, taking the first item of the requested
                    // type.
                    foreach (MetaDataItem<TValue> item in itemList.OfType<MetaDataItem<TValue>>())
                    {
                        value = item.Value;
                        return true;
                    }
                }

                value = default;
                return false;
            }
        }

        /// <summary>
        /// With clearIfDefault, storing the type's default removes the value instead. SetValue(0,
        /// "count") deletes the int item named count, and a null string deletes that string.
        /// Otherwise the first matching item is updated in place, or a new item is appended.
        /// </summary>
        public void SetValue<TValue>(TValue value, string name = null, bool clearIfDefault = true)
        {
            lock (_syncRoot)
            {
                name = EnsureValidName(name);

                if (clearIfDefault)
                {
                    if (EqualityComparer<TValue>.Default.Equals(value, default))
                    {
                        ClearValue<TValue>(name);
                        return;
                    }
                }

                if (_itemsByName.TryGetValue(name, out List<MetaDataItem> itemList))
                {
                    MetaDataItem<TValue> item = itemList.OfType<MetaDataItem<TValue>>().FirstOrDefault();
                    if (item != null)
                    {
                        item.Value = value;
                        return;
                    }
                }

                var newItem = new MetaDataItem<TValue>(name) { Value = value };
                _items.Add(newItem);
            }
        }

        /// <summary>
        /// Calls SetValue with clearIfDefault left true, so a null value removes the named string.
        /// </summary>
        public void SetStringValue(string value, string name)
        {
            SetValue<string>(value, name);
        }

        public string GetStringValue(string name)
        {
            return GetValueOrDefault<string>(name);
        }

        public IEnumerable<string> GetValueNames()
        {
            lock (_syncRoot)
            {
                return _itemsByName.Keys;
            }
        }

        /// <summary>
        /// The cast runs only when base.IsEquivalentTo returns true, because &amp;&amp;
        /// short-circuits.
        /// </summary>
        public override bool IsEquivalentTo(object other)
        {
            return base.IsEquivalentTo(other) && Equivalence.IsEquivalentTo(_items, ((MetaData)other)._items);
        }

        /// <summary>
        /// Takes the source's lock rather than this instance's, because the work runs inside
        /// source.CopyTo.
        /// </summary>
        public void CopyFrom(MetaData source)
        {
            source.CopyTo(this);
        }

        /// <summary>
        /// Merges this instance's items into target. Each source item's value is copied into every
        /// same-named target item that passes CanCopyValueTo, and a clone is added only when none
        /// does. Only this instance's lock is taken; target's lock is not.
        /// </summary>
        public void CopyTo(MetaData target)
        {
            lock (_syncRoot)
            {
                if (target == this)
                {
                    return;
                }

                foreach (MetaDataItem sourceItem in Items)
                {
                    bool copied = false;
                    if (target._itemsByName.TryGetValue(sourceItem.Name, out List<MetaDataItem> targetItemList))
                    {
                        foreach (MetaDataItem targetItem in targetItemList.Where(targetItem => sourceItem.CanCopyValueTo(targetItem)))
                        {
                            sourceItem.CopyValueTo(targetItem);
                            copied = true;
                        }
                    }

                    if (!copied)
                    {
                        target._items.Add(sourceItem.Clone());
                    }
                }
            }
        }
        /// <summary>
        /// CopyTo into an empty instance finds no same-named targets, so it adds the Clone() of
        /// every item.
        /// </summary>
        public override object Clone()
        {
            var newData = new MetaData();
            CopyTo(newData);

            return newData;
        }
    }
}
