using System.Collections.Generic;

namespace Zallevia.CPX.Control
{
    /// <summary>A list with a selected item; raises events when its items or the selection change.</summary>
    public class SelectableList<T> : List<T>
    {
        public delegate void SelectableListChangedHandler(SelectableList<T> list);
        public delegate void SelectedItemChangedHandler(SelectableList<T> list, T item);

        public event SelectableListChangedHandler ListChanged;
        public event SelectedItemChangedHandler SelectedItemChanged;

        private T selectedItem;

        public SelectableList() { }

        public SelectableList(IEnumerable<T> items) : base(items) { }

        public T SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(selectedItem, value)) return;
                selectedItem = value;
                if (SelectedItemChanged != null) SelectedItemChanged(this, value);
            }
        }

        /// <summary>Replaces all items and raises ListChanged once.</summary>
        public void SetItems(IEnumerable<T> items)
        {
            Clear();
            AddRange(items);
            if (!Contains(selectedItem)) SelectedItem = default(T);
            if (ListChanged != null) ListChanged(this);
        }
    }
}
