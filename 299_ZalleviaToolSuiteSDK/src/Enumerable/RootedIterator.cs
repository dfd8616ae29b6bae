/*
 * Stores the item a traversal starts from and leaves subclasses to supply each item's children.
 */
using System.Collections.Generic;

namespace Zallevia.ToolSuite.SDK.Enumerable
{
    public abstract class RootedIterator<TItem> : Iterator<TItem>
    {
        public TItem StartItem { get; }

        protected abstract IEnumerable<TItem> GetChildren(TItem item);

        protected RootedIterator(TItem startItem)
        {
            // Set only here, since the property has no setter.
            this.StartItem = startItem;
        }
    }
}
