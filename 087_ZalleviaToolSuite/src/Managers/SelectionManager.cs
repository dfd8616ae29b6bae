namespace Zallevia.ToolSuite.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Zallevia.ToolSuite.SDK.Enumerable;
    using Zallevia.ToolSuite.SDK.Threading;
    using Zallevia.ToolSuite.TopologyEditor.ViewModels;

    /// <summary>
    /// The payload of SelectionChanged. Origin is whatever object the caller passed in to identify
    /// the source of the change.
    /// </summary>
    public class NotifySelectionChangedEventArgs : EventArgs
    {
        public NotifySelectionChangedEventArgs(object origin, IEnumerable<SelectableTopologyItemViewModelBase> selectedItems, IEnumerable<SelectableTopologyItemViewModelBase> deselectedItems)
        {
            Origin = origin;
            DeselectedItems = deselectedItems;
            SelectedItems = selectedItems;
        }

        public object Origin { get; }

        public IEnumerable<SelectableTopologyItemViewModelBase> SelectedItems { get; }

        public IEnumerable<SelectableTopologyItemViewModelBase> DeselectedItems { get; }
    }

    /// <summary>
    /// Holds the selected list in step with each item's IsSelected flag, and changes both only on
    /// the UI thread.
    /// </summary>
    public class SelectionManager
    {
        private static SelectionManager _instance;

        private readonly List<SelectableTopologyItemViewModelBase> _selectedItems;
        private readonly FastReaderWriterLock _lock;

        private SelectionManager()
        {
            _lock = new();
            _selectedItems = new();
        }

        public static SelectionManager Instance => _instance ??= new();

        public event EventHandler<NotifySelectionChangedEventArgs> SelectionChanged;

        public IEnumerable<SelectableTopologyItemViewModelBase> SelectedItems => _selectedItems.Synchronized(() => _lock.EnterReadLock(), () => _lock.ExitReadLock());

        public int SelectedItemsCount => _lock.DoRead(() => _selectedItems.Count);

        /// <summary>
        /// Try to get a single selected item from the selection.
        /// If no item or more than one item is selected, false is returned.
        /// </summary>
        /// <typeparam name="TItem">The type of the single item from the selection.</typeparam>
        /// <param name="selectedItem">OUT: This value will be set, if a single item matches the expeced item-type.</param>
        /// <returns><code>true</code> if a single selected item of the expected type could be found, otherwise <code>false</code>.</returns>
        /// <remarks><see cref="SelectionChanged"/> can be hooked in, to get notified once, this changes.</remarks>
        public bool TryGetSingleSelectedItem<TItem>(out TItem selectedItem)
            where TItem : class
        {
            _lock.EnterReadLock();

            try
            {
                // A single selected item of a different type also yields false.
                if (_selectedItems.Count == 1 && _selectedItems.First() is TItem singleSelectedItem)
                {
                    selectedItem = singleSelectedItem;
                    return true;
                }

                selectedItem = default(TItem);
                return false;
            }
            finally
            {
                _lock.ExitReadLock();
            }
        }

        public void SelectItem(object origin, SelectableTopologyItemViewModelBase item)
        {
            SelectItems(origin, new SelectableTopologyItemViewModelBase[] { item });
        }

        public void SelectItems(object origin, IEnumerable<SelectableTopologyItemViewModelBase> items)
        {
            // The items are materialised once so that Except and UpdateSelection see the same
            // sequence.
            var allItems = items as SelectableTopologyItemViewModelBase[] ?? items.ToArray();
            // Items selected now but absent from the new set get deselected, e.g. selected {A,B}
            // with SelectItems({B,C}) deselects A and selects C, while B stays untouched. Except
            // is lazy, so it is evaluated inside UpdateSelection under the write lock, and it also
            // drops duplicates.
            IEnumerable<SelectableTopologyItemViewModelBase> selectedItems = _selectedItems.Except(allItems);
            this.UpdateSelection(origin, allItems, selectedItems);
        }

        public void DeselectItem(object origin, SelectableTopologyItemViewModelBase item)
        {
            UpdateSelection(origin, null, new SelectableTopologyItemViewModelBase[] { item });
        }

        /// <summary>
        /// Deselects items.
        /// </summary>
        /// <param name="origin">The origin of this change.</param>
        /// <param name="items">The items which should be deselected.</param>
        /// <remarks>Items which are not selected will not be deselected.</remarks>
        public void DeselectItems(object origin, IEnumerable<SelectableTopologyItemViewModelBase> items)
        {
            UpdateSelection(origin, null, items);
        }

        public void AddItemToSelection(object origin, SelectableTopologyItemViewModelBase item)
        {
            UpdateSelection(origin, new List<SelectableTopologyItemViewModelBase>() { item }, null);
        }

        public void AddItemsToSelection(object origin, IEnumerable<SelectableTopologyItemViewModelBase> items)
        {
            UpdateSelection(origin, items, null);
        }

        public void ClearSelection(object origin)
        {
            // The live list is passed in, but UpdateSelection copies the matching items into an
            // array before removing any, so the list is never changed while it is being
            // enumerated.
            UpdateSelection(origin, null, _selectedItems);
        }

        /// <summary>
        /// Updates the current selection and send a <see cref="SelectionChanged"/> event.
        /// Items which should be selected will be selected.
        /// Items which should be deselected will be deselected.
        /// </summary>
        /// <param name="origin">The origin of the update.</param>
        /// <param name="itemsToSelect">
        /// The items to select.
        /// Items which are already selected won't be reset to selected.
        /// </param>
        /// <param name="itemsToDeselect">
        /// The items to deselect.
        /// Items which are not selected won't be reset to deselected.
        /// </param>
        public void UpdateSelection(object origin, IEnumerable<SelectableTopologyItemViewModelBase> itemsToSelect, IEnumerable<SelectableTopologyItemViewModelBase> itemsToDeselect)
        {
            // Send request by using "invoke", because UpdateSelection can be called from non ui-thread.
            if (!System.Windows.Application.Current.Dispatcher.CheckAccess())
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() => {
                    // Recall this method in ui thread.
                    UpdateSelection(origin, itemsToSelect, itemsToDeselect);
                });
                return;
            }

            // The lock is taken only after the call has moved to the UI thread, so a caller
            // blocked in Invoke never holds it.
            _lock.EnterWriteLock();

            SelectableTopologyItemViewModelBase[] itemsToSelectArray;
            SelectableTopologyItemViewModelBase[] itemsToDeselectArray;

            try
            {
                // Only consider items which need to be changed (avoid unneccessary ".IsSelected" changes, because it's always on the UI thread (see check above)).
                itemsToSelectArray = itemsToSelect?.Where(i => !i.IsSelected).ToArray() ?? Array.Empty<SelectableTopologyItemViewModelBase>();
                // Both filters read IsSelected one after the other on the same thread, so an item
                // can appear in the select array or the deselect array, never both.
                itemsToDeselectArray = itemsToDeselect?.Where(i => i.IsSelected).ToArray() ?? Array.Empty<SelectableTopologyItemViewModelBase>();

                if (itemsToSelectArray.Length == 0 && itemsToDeselectArray.Length == 0)
                {
                    // Returning here still releases the lock in finally, and no event is raised
                    // when nothing changes.
                    return;
                }

                foreach (var toDeselect in itemsToDeselectArray)
                {
                    toDeselect.IsSelected = false;
                    _selectedItems.Remove(toDeselect);
                }

                foreach (var toSelect in itemsToSelectArray)
                {
                    toSelect.IsSelected = true;

                    // A duplicate in itemsToSelect passes the filter twice, and this check keeps
                    // it from being added to the list twice.
                    if (!_selectedItems.Contains(toSelect))
                    {
                        _selectedItems.Add(toSelect);
                    }
                }
            }
            finally
            {
                _lock.ExitWriteLock();
            }

            // The event is raised after the write lock is released, so handlers do not run while
            // it is held. The args carry only the items whose flag actually changed.
            OnSelectionChanged(origin, itemsToSelectArray, itemsToDeselectArray);
        }

        private void OnSelectionChanged(object origin, IEnumerable<SelectableTopologyItemViewModelBase> newItems, IEnumerable<SelectableTopologyItemViewModelBase> oldItems)
        {
            this.SelectionChanged?.Invoke(this, new NotifySelectionChangedEventArgs(origin, newItems, oldItems));
        }
    }
}
