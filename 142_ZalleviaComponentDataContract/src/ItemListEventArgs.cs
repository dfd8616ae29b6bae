/*
 * Event data for item list changes that carries the action and the old and new item arrays. The
 * parameterless constructor leaves all three at their defaults. The getter-only virtual properties
 * let subclasses supply their own values.
 */
using System;

namespace Zallevia.ComponentData.Contract
{
    public class ItemListEventArgs<T> : EventArgs
    {
        public ItemListEventArgs()
        {
        }

        public ItemListEventArgs(ItemListChangeAction action, T[] oldItems, T[] newItems)
        {
            Action = action;
            OldItems = oldItems;
            NewItems = newItems;
        }

        public virtual ItemListChangeAction Action { get; }
        public virtual T[] OldItems { get; }
        public virtual T[] NewItems { get; }
    }
}
