/*
 * Base for tree-shaped items. The self-referencing constraint makes Children a list of the
 * concrete subclass, so a product's children are products. Children starts null.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public abstract class HierarchicalItemData<TData> : ItemData where TData : HierarchicalItemData<TData>
    {
        protected HierarchicalItemData()
        {
        }

        protected HierarchicalItemData(Guid id)
            : base(id)
        {
        }

        /// <summary>
        /// Internal, so only this assembly can build items from an IItemBase source.
        /// </summary>
        internal HierarchicalItemData(IItemBase source) : base(source)
        {
        }

        public List<TData> Children { get; set; }
    }
}
