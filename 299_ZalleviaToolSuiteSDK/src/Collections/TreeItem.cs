using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Zallevia.ToolSuite.SDK.Collections
{
    // TreeItem<T>, TreeBase<T>, TreeItemCollection<T> and TreeItemCollectionView<T> are declared
    // nowhere in the checkout; written from their subclasses (the graph tree and tree nodes of
    // Zallevia.ToolSuite.Graph, the scan list of the device services view).

    /// <summary>
    /// A node of a tree of view models. Its children live in <see cref="InnerItems"/>; adding a
    /// node there makes this node its <see cref="Parent"/>. Changes of any collection below are
    /// reported upwards through <see cref="OnSubItemsChanged"/>, so the tree root sees them all.
    /// </summary>
    public abstract class TreeItem<T> : Zallevia.ToolSuite.SDK.NotificationObject where T : TreeItem<T>
    {
        protected TreeItem()
        {
            InnerItems = new TreeItemCollection<T>(this);
        }

        /// <summary>
        /// The node (or tree) whose <see cref="InnerItems"/> hold this node; null when detached.
        /// </summary>
        public TreeItem<T> Parent { get; internal set; }

        public TreeItemCollection<T> InnerItems { get; private set; }

        /// <summary>
        /// The view of <see cref="InnerItems"/> once <see cref="ItemsView"/> has been read, else null.
        /// </summary>
        protected TreeItemCollectionView<T> InnerItemsView { get; private set; }

        /// <summary>
        /// A filtered/sorted view of the children, made on first access.
        /// </summary>
        public virtual TreeItemCollectionView<T> ItemsView =>
            InnerItemsView ?? (InnerItemsView = new TreeItemCollectionView<T>(InnerItems));

        /// <summary>
        /// Detaches this node from its parent.
        /// </summary>
        public void Remove()
        {
            var self = this as T;
            if (self != null)
                Parent?.InnerItems.Remove(self);
        }

        // Written for this build: the neighbours in the parent's list that the scan tree (300) inserts a new node beside,
        // and the topmost node of a type above a node (the device row of a sub-device row).

        /// <summary>
        /// The topmost node of type TRoot on the way from this node up to the tree's root; this node itself when no
        /// node above it is one, or null when neither is.
        /// </summary>
        public TRoot GetRoot<TRoot>() where TRoot : class
        {
            TRoot root = this as TRoot;
            for (var node = Parent; node != null; node = node.Parent)
            {
                if (node is TRoot match)
                {
                    root = match;
                }
            }
            return root;
        }

        /// <summary>
        /// The sibling before this node in its parent's list, or null for the first node or one without a parent.
        /// </summary>
        public T GetPrevItem()
        {
            var siblings = Parent?.InnerItems;
            var index = siblings?.IndexOf(this as T) ?? -1;
            return index > 0 ? siblings[index - 1] : null;
        }

        /// <summary>
        /// The sibling after this node in its parent's list, or null for the last node or one without a parent.
        /// </summary>
        public T GetNextItem()
        {
            var siblings = Parent?.InnerItems;
            var index = siblings?.IndexOf(this as T) ?? -1;
            return index >= 0 && index < siblings.Count - 1 ? siblings[index + 1] : null;
        }

        /// <summary>
        /// This node (when it is a T) and all nodes below it, depth first.
        /// </summary>
        public IEnumerable<T> GetAllItems(bool allowDuplicates = true)
        {
            var self = this as T;
            var all = self != null
                ? new[] { self }.Concat(InnerItems.GetAllItems(allowDuplicates))
                : InnerItems.GetAllItems(allowDuplicates);
            return allowDuplicates ? all : all.Distinct();
        }

        public IEnumerable<T> GetAllItems(Func<T, bool> predicate, bool allowDuplicates = true)
        {
            return GetAllItems(allowDuplicates).Where(predicate);
        }

        /// <summary>
        /// Called when <paramref name="collection"/> (this node's or one further down) changed.
        /// The default passes the change on to the parent.
        /// </summary>
        protected virtual void OnSubItemsChanged(TreeItemCollection<T> collection, NotifyCollectionChangedAction action,
            IList newItems, int newStartingIndex, IList oldItems, int oldStartingIndex)
        {
            Parent?.OnSubItemsChanged(collection, action, newItems, newStartingIndex, oldItems, oldStartingIndex);
        }

        internal void NotifySubItemsChanged(TreeItemCollection<T> collection, NotifyCollectionChangedEventArgs e)
        {
            OnSubItemsChanged(collection, e.Action, e.NewItems, e.NewStartingIndex, e.OldItems, e.OldStartingIndex);
        }

        /// <summary>
        /// A detached copy with copies of all children.
        /// </summary>
        public override object Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// A detached copy; with <paramref name="deep"/> false it has no children.
        /// </summary>
        protected virtual object Clone(bool deep)
        {
            var clone = (TreeItem<T>)base.Clone();
            clone.Parent = null;
            clone.InnerItemsView = null;
            clone.InnerItems = new TreeItemCollection<T>(clone);
            if (deep)
            {
                foreach (var item in InnerItems)
                    clone.InnerItems.Add((T)item.Clone());
            }
            return clone;
        }

        public override bool IsEquivalentTo(object other)
        {
            return base.IsEquivalentTo(other)
                   && Equivalence.IsEquivalentTo((IEnumerable)InnerItems, ((TreeItem<T>)other).InnerItems);
        }
    }

    /// <summary>
    /// The root of a tree: its <see cref="TreeItem{T}.InnerItems"/> are the top-level nodes, whose
    /// <see cref="TreeItem{T}.Parent"/> is the tree itself.
    /// </summary>
    public abstract class TreeBase<T> : TreeItem<T> where T : TreeItem<T>
    {
        /// <summary>
        /// Raised when a collection anywhere in the tree changed (the suite's topology navigator follows the tree
        /// with it).
        /// </summary>
        public event SubItemsChangedEventHandler<T> SubItemsChanged;

        protected override void OnSubItemsChanged(TreeItemCollection<T> collection, NotifyCollectionChangedAction action,
            IList newItems, int newStartingIndex, IList oldItems, int oldStartingIndex)
        {
            base.OnSubItemsChanged(collection, action, newItems, newStartingIndex, oldItems, oldStartingIndex);
            SubItemsChanged?.Invoke(collection, action, newItems, newStartingIndex, oldItems, oldStartingIndex);
        }
    }

    /// <summary>
    /// The change of a collection of a tree: the collection, what happened, and the items added and removed with
    /// their places.
    /// </summary>
    public delegate void SubItemsChangedEventHandler<T>(TreeItemCollection<T> collection, NotifyCollectionChangedAction action,
        IList newItems, int newStartingIndex, IList oldItems, int oldStartingIndex) where T : TreeItem<T>;

    /// <summary>
    /// The children of a tree node.
    /// </summary>
    public class TreeItemCollection<T> : ObservableCollection<T> where T : TreeItem<T>
    {
        public TreeItemCollection(TreeItem<T> owner)
        {
            Owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        /// <summary>
        /// The node the items belong to.
        /// </summary>
        public TreeItem<T> Owner { get; }

        /// <summary>
        /// Puts <paramref name="newItem"/> at the place of <paramref name="oldItem"/>.
        /// </summary>
        public void Replace(T oldItem, T newItem)
        {
            var index = IndexOf(oldItem);
            if (index < 0)
                throw new ArgumentException("The item to replace is not in the collection.", nameof(oldItem));
            this[index] = newItem;
        }

        /// <summary>
        /// The items and all nodes below them, depth first.
        /// </summary>
        public IEnumerable<T> GetAllItems(bool allowDuplicates = true)
        {
            var all = this.ToArray().SelectMany(item => item.GetAllItems(true));
            return allowDuplicates ? all : all.Distinct();
        }

        public IEnumerable<T> GetAllItems(Func<T, bool> predicate, bool allowDuplicates = true)
        {
            return GetAllItems(allowDuplicates).Where(predicate);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Parent = Owner;
        }

        protected override void SetItem(int index, T item)
        {
            var oldItem = this[index];
            base.SetItem(index, item);
            Detach(oldItem);
            item.Parent = Owner;
        }

        protected override void RemoveItem(int index)
        {
            var oldItem = this[index];
            base.RemoveItem(index);
            Detach(oldItem);
        }

        protected override void ClearItems()
        {
            var oldItems = this.ToArray();
            base.ClearItems();
            foreach (var item in oldItems)
                Detach(item);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            Owner.NotifySubItemsChanged(this, e);
        }

        private void Detach(T item)
        {
            if (item != null && ReferenceEquals(item.Parent, Owner) && !Contains(item))
                item.Parent = null;
        }
    }

    /// <summary>
    /// A filtered and sorted view of a node's children (see <see cref="CollectionView{T}"/>).
    /// </summary>
    public class TreeItemCollectionView<T> : CollectionView<T> where T : TreeItem<T>
    {
        public TreeItemCollectionView(TreeItemCollection<T> items)
        {
            SourceCollection = items;
        }
    }
}
