/*
 * Adds a fixed start item and an abstract GetChildren hook, which a rooted traversal needs from
 * subclasses.
 */
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ComponentData.Enumerable
{
    internal abstract class RootedIterator<TItem> : Iterator<TItem>
    {
        protected RootedIterator(TItem startItem)
        {
            StartItem = startItem;
        }

        public TItem StartItem { get; }

        protected abstract IEnumerable<TItem> GetChildren(TItem item);
    }
}
