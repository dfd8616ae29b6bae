using System;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Finds an item among the direct items of a list or the children of a hierarchical item.
    /// </summary>
    public interface IFindItem<T>
    {
        bool FindItem(Guid itemId, out T item);

        bool FindItem(Predicate<T> predicate, out T item);
    }
}
