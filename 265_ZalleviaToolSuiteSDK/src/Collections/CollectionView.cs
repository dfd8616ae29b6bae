/*
 * Presents a filtered, ordered live copy of SourceCollection as a read-only list that raises
 * CollectionChanged. Changing Filter, Comparer, SortOption or SourceCollection calls Refresh,
 * which rebuilds the copy and edits it with Move, Insert and RemoveAt so listeners see small
 * changes rather than a reset. Change events from an observable source are applied one by one
 * instead. Both kinds of work go through InvokeMethod, which posts them to SyncContext when one is
 * set, and between BeginInit and EndInit both are ignored until EndInit's full refresh.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Collections
{
    public class CollectionView<T>: IReadOnlyList<T>, INotifyCollectionChanged
    {
        /// <summary>
        /// When set, refresh and source-change work is posted here and runs later, so the view can
        /// lag the source; when null, work runs on the calling thread.
        /// </summary>
        public SynchronizationContext SyncContext { get; set; }

        private IList<T> _sourceCollection;
        /// <summary>
        /// Holds the presented items; its change events are what listeners of this view receive.
        /// </summary>
        private ObservableCollection<T> _innerCollection;

        private Predicate<T> _filter;
        private IComparer<T> _comparer;
        private SortOption? _sortOption;

        public virtual Predicate<T> Filter
        {
            get { return _filter;  }
            set
            {
                _filter = value;
                Refresh();
            }
        }

        public virtual IComparer<T> Comparer
        {
            get { return _comparer; }
            set
            {
                _comparer = value;
                Refresh();
            }
        }

        public virtual SortOption? SortOption
        {
            get { return _sortOption; }
            set
            {
                _sortOption = value;
                Refresh();
            }
        }

        public IList<T> SourceCollection
        {
            get { return _sourceCollection; }
            set
            {
                // The handler moves from the old source to the new one; a source without
                // INotifyCollectionChanged is only re-read by Refresh.
                var oldCollection = _sourceCollection as INotifyCollectionChanged;

                if (oldCollection != null)
                    oldCollection.CollectionChanged -= SourceCollectionChanged;

                _sourceCollection = value;

                var newCollection = _sourceCollection as INotifyCollectionChanged;

                if (newCollection != null)
                    newCollection.CollectionChanged += SourceCollectionChanged;

                Refresh();
            }
        }

        public CollectionView()
        {
            _innerCollection = new ObservableCollection<T>();
            // Events are re-raised with this view as the sender.
            _innerCollection.CollectionChanged+=(sender, e)=> CollectionChanged?.Invoke(this, e);
        }

        private void InvokeMethod(Action action)
        {
            if (SyncContext != null)
                SyncContext.Post(o => action.Invoke(), null);
            else
                action.Invoke();
        }

        /// <summary>
        /// A flag, not a counter: one EndInit ends any number of BeginInit calls, and source events
        /// arriving meanwhile are dropped and made up for by the EndInit refresh.
        /// </summary>
        private bool _init;

        public void BeginInit()
        {
            _init = true;
        }

        public void EndInit()
        {
            _init = false;
            InvokeMethod(InnerRefresh);
        }

        public void Refresh()
        {
            if (_init) return;

            InvokeMethod(InnerRefresh);
        }

        protected virtual void InnerRefresh()
        {
            if (SourceCollection == null || SourceCollection.Count == 0)
                _innerCollection.Clear();
            else
            {
                var sortOption = SortOption;
                var comparer = Comparer;

                // Filling an empty view inserts straight into it, raising one Add per item.
                if (_innerCollection.Count == 0)
                {
                    foreach (var item in SourceCollection.Where(IsItemAllowed))
                        InsertItem(item, _innerCollection, sortOption, comparer);
                }
                else
                {
                    // Otherwise the target order is built in a scratch list and the view is edited
                    // to match position by position. Example: view [A,B,C], target [B,C]: at 0, B
                    // moves from 1 giving [B,A,C]; at 1, C moves from 2 giving [B,C,A]; the
                    // trailing A is then removed.
                    var list = new List<T>();

                    foreach (var item in SourceCollection.Where(IsItemAllowed))
                        InsertItem(item, list, sortOption, comparer);

                    for (var i = 0; i < list.Count; i++)
                    {
                        var item = list[i];

                        if (i >= _innerCollection.Count)
                            _innerCollection.Add(item);
                        else
                        {
                            var oldItem = _innerCollection[i];

                            if (oldItem.Equals(item))
                                continue;

                            var oldIndex = _innerCollection.IndexOf(item);

                            if (oldIndex >= 0)
                                _innerCollection.Move(oldIndex, i);
                            else
                                _innerCollection.Insert(i, item);
                        }
                    }

                    while (_innerCollection.Count > list.Count) // remove excissive items
                        _innerCollection.RemoveAt(_innerCollection.Count - 1);
                }
            }
        }

        /// <summary>
        /// Inserts item before the first element of list it should precede, else appends, by linear
        /// scan; source positions come from SourceCollection.IndexOf.
        /// </summary>
        private void InsertItem(T item, IList<T> list, SortOption? sortOption, IComparer<T> comparer)
        {
            var itemIndex = SourceCollection.IndexOf(item);

            // Without a comparer, Descending reverses source order and any other option keeps it.
            // Example: inserting A, B, C from source [A,B,C] with Descending gives [A], then
            // [B,A], then [C,B,A].
            if (comparer == null)
            {
                for (var i = 0; i < list.Count; i++)
                {
                    var listItem = list[i];

                    if ((!sortOption.HasValue || sortOption.Value != Collections.SortOption.Descending) && SourceCollection.IndexOf(listItem) > itemIndex ||
                    sortOption.HasValue && sortOption.Value == Collections.SortOption.Descending && SourceCollection.IndexOf(listItem) < itemIndex)
                    {
                        list.Insert(i, item);
                        return;
                    }
                }
            }
            else
            {
                // With a comparer, None or no option keeps source order; Ascending goes before the
                // first element it compares less than, so equal items keep arrival order; any
                // other option goes before the first element it compares greater than.
                for (var i = 0; i < list.Count; i++)
                {
                    var listItem = list[i];

                    if ((!sortOption.HasValue || sortOption.Value == Collections.SortOption.None) && SourceCollection.IndexOf(listItem) > itemIndex ||
                        sortOption.HasValue && sortOption.Value == Collections.SortOption.Ascending && comparer.Compare(item, listItem) < 0 ||
                        sortOption.HasValue && sortOption.Value != Collections.SortOption.None && sortOption.Value != Collections.SortOption.Ascending && comparer.Compare(item, listItem) > 0)
                    {
                        list.Insert(i, item);
                        return;
                    }
                }
            }

            list.Add(item);
        }

        private void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_init) return;

            InvokeMethod(()=> InnerSourceCollectionChanged(sender, e));
        }

        private void InnerSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    var sortOption = SortOption;
                    var comparer = Comparer;

                    // Items already shown or rejected by the filter are skipped.
                    foreach (var item in e.NewItems.Cast<T>().Where(IsItemAllowed).Where(added => !_innerCollection.Contains(added)))
                        InsertItem(item, _innerCollection, sortOption, comparer);

                    break;

                case NotifyCollectionChangedAction.Remove:
                    // Select is lazy, so each index is looked up after the previous RemoveAt and
                    // matches the current contents.
                    var oldIndexes = e.OldItems.Cast<T>().Select(item => _innerCollection.IndexOf(item));
                    foreach (var oldIndex in oldIndexes.Where(index => index >= 0))
                        _innerCollection.RemoveAt(oldIndex);

                    break;

                case NotifyCollectionChangedAction.Replace:
                    sortOption = SortOption;
                    comparer = Comparer;

                    for (var i = 0; i < e.NewItems.Count; i++)
                    {
                        var newItem = (T)e.NewItems[i];
                        var oldItem = (T)e.OldItems[i];
                        var oldIndex = _innerCollection.IndexOf(oldItem);
                        
                        if (!IsItemAllowed(newItem)) // item should not be presented in list
                        {
                            if (oldIndex >= 0)
                                _innerCollection.RemoveAt(oldIndex);
                        }
                        else if (oldIndex >= 0) // item should be presented in list and presented in list
                        {
                            // The new item takes the old item's slot, which stays its place unless
                            // a comparer sort applies.
                            _innerCollection[oldIndex] = newItem;

                            if (comparer == null || sortOption == null || sortOption.Value == Collections.SortOption.None)
                                continue;

                            var insertPlaced = false;

                            // Moves the item before the first element it should precede; comparing
                            // it with itself gives zero and is skipped for either direction.
                            for (var j = 0; j < Count; j++)
                            {
                                var listItem = this[j];

                                if (sortOption.Value == Collections.SortOption.Ascending && comparer.Compare(newItem, listItem) >= 0 ||
                                sortOption.Value != Collections.SortOption.Ascending && comparer.Compare(newItem, listItem) <= 0)
                                    continue;

                                _innerCollection.Move(oldIndex, j);
                                insertPlaced = true;
                                break;
                            }

                            if (!insertPlaced)
                                _innerCollection.Move(oldIndex, Count - 1);
                        }
                        else InsertItem(newItem, _innerCollection, sortOption, comparer);
                    }
                    break;

                case NotifyCollectionChangedAction.Move:
                    // oldList is the freshly computed target order; for each moved item, oldIndex
                    // is its place there and newIndex its current place in the view, and the view
                    // is moved, inserted or trimmed to agree.
                    var oldList = new List<T>();
                    sortOption = SortOption;
                    comparer = Comparer;
                    
                    foreach (var item in SourceCollection.Where(IsItemAllowed))
                        InsertItem(item, oldList, sortOption, comparer);

                    foreach (var item in e.NewItems.Cast<T>())
                    {
                        var newIndex = _innerCollection.IndexOf(item); 
                        var oldIndex = oldList.IndexOf(item);

                        if (oldIndex >= 0)
                        {
                            if (newIndex >= 0)
                                _innerCollection.Move(newIndex, oldIndex);
                            else
                                InsertItem(item, _innerCollection, sortOption, comparer);
                        }
                        else if (newIndex >= 0)
                            _innerCollection.RemoveAt(newIndex);
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // Clearing first makes the refresh take the direct-fill path; with SyncContext
                    // set the refresh is posted, and the view stays empty until it runs.
                    _innerCollection.Clear();
                    Refresh();
                    break;

                default:
                    throw new ArgumentException($"FilteredCollectionView.SourceCollectionChanged: Invalid action {e.Action} !!!");
            }
        }

        private bool IsItemAllowed(T item)
        {
            var filter = Filter;
            // A null filter admits every item.
            return filter == null || filter(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _innerCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Count => _innerCollection.Count;

        public T this[int index] => _innerCollection[index];

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// The clone keeps filter, comparer, sort option, SyncContext and the init flag but starts
        /// with no source and its own empty inner list; assigning SourceCollection fills it.
        /// </summary>
        public virtual object Clone()
        {
            var clone = (CollectionView<T>) base.MemberwiseClone();
            clone._sourceCollection = null;
            clone._innerCollection = new ObservableCollection<T>();

            return clone;
        }
    }
}
