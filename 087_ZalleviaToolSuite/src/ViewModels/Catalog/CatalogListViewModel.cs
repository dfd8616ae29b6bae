/*
 * Wraps a catalog list in a bindable view model: the items live in an observable collection,
 * selections are passed to a callback, and an optional comparer sorts the shared default
 * collection view. Update reconciles the items with a set in place, so bound views keep their
 * existing entries.
 */
using Zallevia.ToolSuite.SDK;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    public class CatalogListViewModel<TListItem> : BindableBase, ICatalogListViewModel
    {
        private readonly Action<TListItem> _selectionAction;

        private string _title;
        private TListItem _selectedItem;

        public CatalogListViewModel(IEnumerable<TListItem> items, Action<TListItem> selectionAction, IComparer customSort = null)
            : this(new ObservableCollection<TListItem>(items), selectionAction, customSort)
        {
        }

        public CatalogListViewModel(ObservableCollection<TListItem> items, Action<TListItem> selectionAction, IComparer customSort = null)
        {
            Items = items;
            _selectionAction = selectionAction;
            // The comparer is set on the default view WPF keeps per collection, so every control
            // bound to Items without its own view sees this order.
            if (customSort != null)
            {
                ((ListCollectionView)CollectionViewSource.GetDefaultView(Items)).CustomSort = customSort;
            }
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public ObservableCollection<TListItem> Items { get; }

        public TListItem SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value, (oldItem, newItem) => { _selectionAction(newItem); });
        }

        public void ClearSelection()
        {
            SelectedItem = default;
        }

        /// <summary>
        /// Removes items that are absent from the set, stepping i back after each removal so the
        /// shifted item is checked, and then appends set members not yet present. For example,
        /// Items [A, B, C] with set {B, D} becomes [B, D].
        /// </summary>
        public void Update(ISet<TListItem> updateList)
        {
            for (var i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                if (updateList.Contains(item))
                {
                    continue;
                }

                Items.RemoveAt(i--);
            }

            foreach (var item in updateList)
            {
                if (Items.Contains(item))
                {
                    continue;
                }

                Items.Add(item);
            }
        }
    }
}
