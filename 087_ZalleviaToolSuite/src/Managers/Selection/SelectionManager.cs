/*
 * Holds the single application-wide set of selected topology items. The set is kept in step with
 * each item's IsSelected flag, and SelectionChanged is raised with the items whose state really
 * changed. Every mutating method passes through UpdateSelection. UpdateSelection moves the call
 * onto the UI thread, filters the requested items against their IsSelected flags under the write
 * lock, deselects before it selects, and raises the event only after the lock is released. Readers
 * take the read lock through SelectedItems, SelectedItemsCount and TryGetSingleSelectedItem.
 */
using Zallevia.ToolSuite.SDK.Enumerable;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Managers.Selection
{
    public class SelectionManager
    {
        private readonly List<SelectableTopologyItemViewModelBase> _selectedItems;
        private readonly FastReaderWriterLock _lock;
        /// <summary>
        /// Set when the singleton is built, so the thread that first uses SelectionManager becomes
        /// the thread that all updates are marshalled to.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        public event EventHandler<SelectionChangedEventArgs>? SelectionChanged;

        public static SelectionManager Instance { get; } = new SelectionManager();

        private SelectionManager()
        {
            _lock = new FastReaderWriterLock();
            _selectedItems = new List<SelectableTopologyItemViewModelBase>();
        }

        /// <summary>
        /// Enumeration of items being selected
        /// </summary>
        public IEnumerable<SelectableTopologyItemViewModelBase> SelectedItems => _selectedItems.Synchronized(
            enter: () => _lock.EnterReadLock(),
            exit: () => _lock.ExitReadLock());

        public int SelectedItemsCount => _lock.DoRead(() => _selectedItems.Count);

        /// <summary>
        /// Returns whether exactly one item of the given type is selected
        /// </summary>
        public bool TryGetSingleSelectedItem<TItem>(out TItem? selectedItem)
            where TItem : class
        {
            _lock.EnterReadLock();
            try
            {
                // Returns true only when exactly one item is selected and it is a TItem. Two
                // items, or one item of another type, give false and a null out value.
                if (_selectedItems.Count == 1 && _selectedItems[0] is TItem item)
                {
                    selectedItem = item;
                    return true;
                }
            }
            finally
            {
                _lock.ExitReadLock();
            }

            selectedItem = default;
            return false;
        }

        /// <summary>
        /// SelectItem
        /// </summary>
        public void SelectItem(object origin, SelectableTopologyItemViewModelBase item)
        {
            SelectItems(origin, new SelectableTopologyItemViewModelBase[] { item });
        }

        /// <summary>
        /// SelectItems
        /// </summary>
        public void SelectItems(object origin, IEnumerable<SelectableTopologyItemViewModelBase> items)
        {
            // Arrays are used as given. Other sequences are copied once so that they are not
            // enumerated twice.
            if (items is not SelectableTopologyItemViewModelBase[] selectedItems)
            {
                // Create snapshot
                selectedItems = items.ToArray();
            }

            // This query is deferred, so it runs inside UpdateSelection under the write lock. It
            // yields every selected item that is not in the new set, which makes SelectItems
            // replace the selection rather than add to it.
            var deselectedItems = _selectedItems
                .Except(selectedItems);

            UpdateSelection(
                origin: origin,
                itemsToSelect: selectedItems,
                itemsToDeselect: deselectedItems);
        }

        /// <summary>
        /// DeselectItem
        /// </summary>
        public void DeselectItem(object origin, SelectableTopologyItemViewModelBase item)
        {
            UpdateSelection(
                origin: origin,
                itemsToSelect: null,
                itemsToDeselect: new SelectableTopologyItemViewModelBase[] { item });
        }

        /// <summary>
        /// DeselectItems
        /// </summary>
        public void DeselectItems(object origin, IEnumerable<SelectableTopologyItemViewModelBase> items)
        {
            UpdateSelection(
                origin: origin,
                itemsToSelect: null,
                itemsToDeselect: items);
        }

        /// <summary>
        /// AddItemToSelection
        /// </summary>
        public void AddItemToSelection(object origin, SelectableTopologyItemViewModelBase item)
        {
            UpdateSelection(
                origin: origin,
                itemsToSelect: new List<SelectableTopologyItemViewModelBase> { item },
                itemsToDeselect: null);
        }

        /// <summary>
        /// AddItemsToSelection
        /// </summary>
        public void AddItemsToSelection(object origin, IEnumerable<SelectableTopologyItemViewModelBase> items)
        {
            UpdateSelection(
                origin: origin,
                itemsToSelect: items,
                itemsToDeselect: null);
        }

        /// <summary>
        /// ClearSelection
        /// </summary>
        public void ClearSelection(object origin)
        {
            // Passes the live list. UpdateSelection copies it with ToArray before removing
            // anything, so the list is never changed while it is being enumerated.
            UpdateSelection(
                origin: origin,
                itemsToSelect: null,
                itemsToDeselect: _selectedItems);
        }

        /// <summary>
        /// UpdateSelection
        /// </summary>
        public void UpdateSelection(
            object origin,
            IEnumerable<SelectableTopologyItemViewModelBase>? itemsToSelect,
            IEnumerable<SelectableTopologyItemViewModelBase>? itemsToDeselect)
        {
            // A call from another thread runs synchronously on the UI thread through
            // Dispatcher.Invoke. Every change and every SelectionChanged event therefore happens
            // on that thread.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(() =>
                {
                    UpdateSelection(
                        origin: origin,
                        itemsToSelect: itemsToSelect,
                        itemsToDeselect: itemsToDeselect);
                });
                return;
            }

            SelectableTopologyItemViewModelBase[] selectedItems;
            SelectableTopologyItemViewModelBase[] deselectedItems;

            _lock.EnterWriteLock();
            try
            {
                // Both inputs are filtered by IsSelected before anything changes, so only real
                // changes remain. For example, a selected item in both lists ends deselected,
                // while an unselected item in both lists ends selected.
                selectedItems = itemsToSelect?
                                    .Where(i => !i.IsSelected)
                                    .ToArray() ??
                                Array.Empty<SelectableTopologyItemViewModelBase>();

                deselectedItems = itemsToDeselect?
                                      .Where(i => i.IsSelected)
                                      .ToArray() ??
                                  Array.Empty<SelectableTopologyItemViewModelBase>();

                // When there is nothing to change, no event is raised, and the finally block still
                // releases the lock.
                if (selectedItems.Length == 0 && deselectedItems.Length == 0)
                {
                    return;
                }

                foreach (var item in deselectedItems)
                {
                    item.IsSelected = false;

                    _selectedItems.Remove(item);
                }

                foreach (var item in selectedItems)
                {
                    item.IsSelected = true;

                    // Prevents a duplicate entry when an item's IsSelected flag and the list
                    // disagree.
                    if (!_selectedItems.Contains(item))
                    {
                        _selectedItems.Add(item);
                    }
                }
            }
            finally
            {
                _lock.ExitWriteLock();
            }

            // Raised after the write lock is released and with the filtered arrays. Handlers
            // therefore see only items whose state changed, and the lock is no longer held when
            // they read the selection.
            OnSelectionChanged(origin, selectedItems, deselectedItems);
        }

        private void OnSelectionChanged(
            object origin,
            IEnumerable<SelectableTopologyItemViewModelBase> newItems,
            IEnumerable<SelectableTopologyItemViewModelBase> oldItems)
        {
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(origin, newItems, oldItems));
        }
    }
}
