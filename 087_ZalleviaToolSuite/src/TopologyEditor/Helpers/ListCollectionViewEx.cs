/*
 * Provides a ListCollectionView whose filter gets each item together with the set of items already
 * filtered in the current pass. The constructor sets InnerFilter as the base filter. Each
 * evaluation records the item in _processedItems, whether it was accepted or not. RefreshOverride
 * clears that set so each pass starts empty. Removals and resets in a notifying source also prune
 * the set under _syncRoot, and setting Filter triggers a refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    /// <summary>
    /// A fully-featured <see cref="ListCollectionView"/> implementation that provides control over the filter function.
    /// </summary>
    /// <remarks>
    /// The filter function is given full visibility of previously processed items.
    /// </remarks>
    /// <typeparam name="T">the type of the items</typeparam>
    public class ListCollectionViewEx<T> : ListCollectionView
    {
        /// <summary>
        /// The typed filter. While it is null, every item passes.
        /// </summary>
        private Func<T, ISet<T>, bool> _filter;

        private readonly object _syncRoot = new object();
        /// <summary>
        /// Holds the items InnerFilter has seen since the last refresh. Because it is a set, equal
        /// items are counted once.
        /// </summary>
        private readonly HashSet<T> _processedItems = new HashSet<T>();

        public ListCollectionViewEx(IList source)
            : base(source)
        {
            // Only sources that raise change notifications get their removed items pruned from the
            // set.
            if (source is INotifyCollectionChanged notifyCollection)
                notifyCollection.CollectionChanged += OnSourceCollectionChanged;

            base.Filter = InnerFilter;
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                // The set only grows through the filter, so adds and moves need no work here.
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Move:
                    break;
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                    lock (_syncRoot)
                        foreach (var item in e.OldItems.OfType<T>())
                            _processedItems.Remove(item);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    lock (_syncRoot)
                    {
                        // On reset, only processed items that are still in the source are kept.
                        // The ToList copy lets items be removed while iterating.
                        var sourceItems = ((IList) sender).OfType<T>().ToHashSet();
                        foreach (var item in _processedItems.ToList().Where(item => !sourceItems.Contains(item)))
                            _processedItems.Remove(item);
                    }
                    break;
                default:
                    // Any other action throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        protected override void RefreshOverride()
        {
            lock (_syncRoot)
            {
                // The set is cleared before the base refresh runs the filter again over all items,
                // so the first item sees an empty set.
                _processedItems.Clear();
                base.RefreshOverride();
            }
        }

        public Func<T, ISet<T>, bool> Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                Refresh();
            }
        }

        private bool InnerFilter(object o)
        {
            // A local copy means the whole call uses one delegate, even if Filter is set
            // meanwhile.
            var filter = _filter;
            // Items that are not T are accepted and never recorded.
            if (o is T value)
                try
                {
                    if (filter != null)
                        return filter(value, _processedItems);
                }
                finally
                {
                    // The item is recorded after the filter returns or throws, so the filter sees
                    // earlier items but never the current one.
                    _processedItems.Add(value);
                }
            return true;
        }
    }
}
