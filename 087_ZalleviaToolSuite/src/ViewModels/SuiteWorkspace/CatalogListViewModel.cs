using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    /// Wraps a collection of catalog items (e.g. products, categories) into a view model.
    /// </summary>
    /// <typeparam name="TListItem">The type of the catalog item (e.g. product, category).</typeparam>
    public class CatalogListViewModel<TListItem> : INotifyPropertyChanged, ICatalogListViewModel
    {
        private string _title;

        private TListItem _selectedItem;

        private readonly System.Action<TListItem> _selectionAction;

        /// <inheritdoc />
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogListViewModel{TListItem}"/> class.
        /// </summary>
        /// <param name="items">The initial items.</param>
        /// <param name="selectionAction">The action called on selection changed.</param>
        /// <param name="customSort">The custom sort for the items list.</param>
        public CatalogListViewModel(IEnumerable<TListItem> items, System.Action<TListItem> selectionAction, IComparer customSort = null)
            : this(new ObservableCollection<TListItem>(items), selectionAction, customSort)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogListViewModel{TListItem}"/> class.
        /// </summary>
        /// <param name="items">The initial items.</param>
        /// <param name="selectionAction">The action called on selection changed.</param>
        /// <param name="customSort">The custom sort for the items list.</param>
        public CatalogListViewModel(ObservableCollection<TListItem> items, System.Action<TListItem> selectionAction, IComparer customSort = null)
        {
            // The given collection is used directly rather than copied, so later changes by the
            // caller appear in the list.
            Items = items;
            _selectionAction = selectionAction;
            if (customSort != null)
            {
                ((ListCollectionView)CollectionViewSource.GetDefaultView(Items)).CustomSort = customSort;
            }
        }

        /// <summary>
        /// Gets or sets the title of the product category list view.
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                if (_title == value)
                {
                    return;
                }

                _title = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the items of this collection.
        /// </summary>
        public ObservableCollection<TListItem> Items { get; }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public TListItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                // Equals is used instead of == because TListItem is unconstrained and may be a
                // value type.
                if (Equals(_selectedItem, value))
                {
                    // value is already selected, prevent selection loops triggered by databinding
                    return;
                }

                // The field is stored and PropertyChanged raised before the selection action runs,
                // so the action sees the new SelectedItem.
                _selectedItem = value;
                OnPropertyChanged();
                // Also called with null or the default value, for example from ClearSelection, so
                // the action must handle an empty selection.
                _selectionAction(_selectedItem);
            }
        }

        /// <summary>
        /// Notifies when a property changed has been triggered.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Clears the selection.
        /// </summary>
        public void ClearSelection()
        {
            // Does nothing when nothing is selected, so the selection action is not called again.
            SelectedItem = default(TListItem);
        }

        /// <summary>
        /// Updates the items in the collection, preserving all items from the update list that already exist in the old items list and removing any other items.
        /// </summary>
        /// <param name="updateList">A collection of items to merge into the old items list</param>
        public void Update(ISet<TListItem> updateList)
        {
            // Iterates forwards and decrements i after RemoveAt so the item that moves into the
            // freed index is not skipped.
            for (int i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                if (!updateList.Contains(item))
                {
                    Items.RemoveAt(i--);
                }
            }

            // New items are appended in the order of the set. Displayed order comes from the
            // view's CustomSort when one is set.
            foreach (var item in updateList)
            {
                if (!Items.Contains(item))
                {
                    Items.Add(item);
                }
            }
        }
    }
}
