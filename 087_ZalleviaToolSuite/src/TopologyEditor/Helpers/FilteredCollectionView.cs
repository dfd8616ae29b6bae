/*
 * Mirrors a source list as an observable list that holds, in source order, only the items of type
 * T that pass a filter. Setting the source or the filter rebuilds the list with per-item events
 * held back, and raises a single Reset at the end. After that, add, remove and replace events from
 * a notifying source are applied item by item, while move and reset events trigger a full rebuild.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    public class FilteredCollectionView<T> : ObservableCollection<T>
    {
        private IList _sourceCollection;

        /// <summary>
        /// The second argument depends on the path. During a rebuild it is every earlier source
        /// item of type T, accepted or not; for incremental adds and replaces it is the current
        /// contents of this view.
        /// </summary>
        private Func<T, IEnumerable<T>, bool> _filter;

        private bool _refreshing;

        public Func<T, IEnumerable<T>, bool> Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                Refresh();
            }
        }

        public IList SourceCollection
        {
            get => _sourceCollection;
            set
            {
                if (_sourceCollection is INotifyCollectionChanged sourceCollectionChanged)
                {
                    sourceCollectionChanged.CollectionChanged -= SourceCollectionChanged;
                }

                _sourceCollection = value;

                if (_sourceCollection is INotifyCollectionChanged newSourceCollectionChanged)
                {
                    newSourceCollectionChanged.CollectionChanged += SourceCollectionChanged;
                }

                // Clear runs with notifications on, so bindings get a Reset even when the new
                // source is null and Refresh returns early.
                Clear();
                Refresh();
            }
        }

        public void Refresh()
        {
            if (_sourceCollection == null)
            {
                return;
            }

            RefreshInternal();
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Only CollectionChanged is held back; ObservableCollection still raises its Count and
            // indexer property notifications for each item.
            if (_refreshing)
            {
                return;
            }

            base.OnCollectionChanged(e);
        }

        protected virtual void RefreshInternal()
        {
            var processedItems = new List<T>();
            _refreshing = true;
            try
            {
                Clear();
                foreach (var item in SourceCollection.OfType<T>())
                {
                    if (IsItemAllowed(item, processedItems))
                    {
                        Add(item);
                    }

                    processedItems.Add(item);
                }
            }
            finally
            {
                _refreshing = false;
                // Raised in finally, so listeners are brought back in step even if the filter
                // throws part way through.
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Keeps source order by inserting before the first view item that sits later in the
        /// source. Example: with source [A, B, C, D] and view [A, D], adding C at source index 2
        /// skips A (index 0) and stops at D (index 3). C lands at position 1, giving [A, C, D];
        /// with no later item it is appended.
        /// </summary>
        private void InsertItem(T item)
        {
            var index = SourceCollection.IndexOf(item);
            for (var i = 0; i < Count; i++)
            {
                var itemInCollection = this[i];
                var indexInSourceCollection = SourceCollection.IndexOf(itemInCollection);
                if (indexInSourceCollection <= index)
                {
                    continue;
                }

                Insert(i, item);
                return;
            }

            Add(item);
        }

        private void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems.Cast<object>().Where(i => IsItemAllowed(i, this)))
                    {
                        InsertItem((T)item);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    // The query is lazy, so each IndexOf runs after the previous RemoveAt and
                    // yields a current position; items not shown are skipped.
                    foreach (var index in e.OldItems.Cast<object>().Where(item => item is T).Select(item => IndexOf((T)item)).Where(index => index >= 0))
                    {
                        RemoveAt(index);
                    }
                    break;

                case NotifyCollectionChangedAction.Replace:
                    // New and old items are paired by position. A rejected new item removes its
                    // old counterpart if shown; an accepted one takes the old item's slot, or is
                    // appended at the end when the old item was not shown.
                    for (var i = 0; i < e.NewItems.Count; i++)
                    {
                        var newItem = e.NewItems[i];
                        var oldItem = e.OldItems[i];
                        if (!IsItemAllowed(newItem, this))
                        {
                            var currentIndex = oldItem is T oldT ? IndexOf(oldT) : -1;
                            if (currentIndex >= 0)
                            {
                                RemoveAt(currentIndex);
                            }
                        }
                        else
                        {
                            var currentIndex = oldItem is T oldT ? IndexOf(oldT) : -1;
                            if (currentIndex >= 0)
                            {
                                this[currentIndex] = (T)newItem;
                            }
                            else
                            {
                                Add((T)newItem);
                            }
                        }
                    }

                    break;

                case NotifyCollectionChangedAction.Move:
                    Refresh();
                    break;

                case NotifyCollectionChangedAction.Reset:
                    Clear();
                    Refresh();
                    break;
            }
        }

        /// <summary>
        /// Items not of type T are never allowed; without a filter every T is.
        /// </summary>
        private bool IsItemAllowed(object item, IEnumerable<T> processedItems)
        {
            if (!(item is T t))
            {
                return false;
            }

            return _filter == null || _filter(t, processedItems);
        }
    }
}
