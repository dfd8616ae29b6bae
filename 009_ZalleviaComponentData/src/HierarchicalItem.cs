namespace Zallevia.ComponentData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Contract;

    /// <summary>
    /// Represents the basic class of hierarchical objects.
    /// </summary>
    public abstract class HierarchicalItem<T, TContract, TData>
        : Item<TContract, TData>,
            IFindItem<T>
        where T : HierarchicalItem<T, TContract, TData>, TContract
        where TContract : IItemBase
        where TData : HierarchicalItemData<TData>
    {
        #region Fields

        private ItemList<T, TContract, TData> _children = null;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchicalItem"/> class.
        /// </summary>
        protected HierarchicalItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchicalItem"/> class.
        /// </summary>
        protected HierarchicalItem(Guid id)
            : base(id)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the parent item if this item is a child, otherwise it returns null.
        /// </summary>
        public T Parent { get; private set; }

        /// <summary>
        /// Gets the root item of this item. It can be the parent or the same item.
        /// </summary>
        public T Root
        {
            get
            {
                var item = this as T;
                while (item != null && item.Parent != null)
                {
                    item = item.Parent;
                }
                return item;
            }
        }
        
        /// <summary>
        /// Checks the field directly so asking about children never creates the collection.
        /// </summary>
        public bool HasChildren => _children != null && _children.Count > 0;

        /// <summary>
        /// Gets all children of the item.
        /// </summary>
        public ItemList<T, TContract, TData> Children
        {
            get
            {
                if (_children != null)
                {
                    return _children;
                }

                // The collection is created lazily; several threads may race to build it.
                var children = CreateChildren(this);
                children.Changing += Children_Changing;
                children.Changed += Children_Changed;

                // Handlers are attached before the collection is published; only the winning collection
                // keeps them, so parents are assigned through one collection only.
                if (Interlocked.CompareExchange(ref _children, children, null) != null)
                {
                    children.Changing -= Children_Changing;
                    children.Changed -= Children_Changed;
                    // One thread has won, some other thread's created child collection is not attached to us
                    children.Parent = null;
                }

                return _children;
            }
        }

        #endregion

        private void Children_Changing(object sender, ItemListEventArgs<T> e)
        {
            // Parents are set on Changing so new children already point here when Changed runs.
            var newItems = e.NewItems;
            if (newItems != null)
            {
                foreach (var newItem in newItems)
                {
                    newItem.Parent = this as T;
                }
            }
            OnChildrenChanging(e);
        }

        private void Children_Changed(object sender, ItemListEventArgs<T> e)
        {
            // Parents are cleared only after removal has completed.
            var oldItems = e.OldItems;
            if (oldItems != null)
            {
                foreach (var oldItem in oldItems)
                {
                    oldItem.Parent = null;
                }
            }
            OnChildrenChanged(e);
        }

        protected abstract ItemList<T, TContract, TData>
            CreateChildren(IItemBase item);

        protected virtual void OnChildrenChanging(ItemListEventArgs<T> e)
        {
        }

        protected virtual void OnChildrenChanged(ItemListEventArgs<T> e)
        {
        }

        #region Public Methods

        public IEnumerable<T> FlattenChildren()
        {
            return FlattenChildren(this);
        }

        /// <summary>
        /// Depth-first in layers: direct children come first, then each child's descendants;
        /// Children creates empty collections on leaves as it goes.
        /// </summary>
        private static IEnumerable<T> FlattenChildren(HierarchicalItem<T, TContract, TData> item)
        {
            return item.Children.Concat(item.Children.SelectMany(FlattenChildren));
        }

        #endregion

        #region Methods

        protected override void ExportDataImpl(TData data, Dictionary<object, object> exportCache)
        {
            // Export the child only of we have child items
            if (HasChildren)
            {
                // Leaving data.Children unset when there are no children keeps empty collections
                // out of the export.
                data.Children = Children.ExportData(exportCache);
            }
        }

        protected override void ImportDataImpl(TData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            // The base sets the id and parameters before the children are imported.
            base.ImportDataImpl(data, importCache, idOverrideFunc);
            Children.ImportData(data.Children, importCache, idOverrideFunc);
        }

        #endregion

        public bool FindItem(Guid itemId, out T item)
        {
            // Lookups are delegated to the children collection only, so this item itself is never
            // returned.
            return Children.FindItem(itemId, out item);
        }

        public bool FindItem(Predicate<T> predicate, out T item)
        {
            return Children.FindItem(predicate, out item);
        }
    }
}
