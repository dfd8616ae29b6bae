// Stand-in for Crownwood.DotNetMagic (Common): collections that raise events, written from the callers.
using System;
using System.Collections;

namespace Crownwood.DotNetMagic.Common
{
    public delegate void CollectionChange(int index, object value);
    public delegate void CollectionClear();

    /// <summary>List that tells listeners before and after items are inserted, removed or cleared.</summary>
    public class CollectionWithEvents : CollectionBase
    {
        public event CollectionClear Clearing;
        public event CollectionClear Cleared;
        public event CollectionChange Inserting;
        public event CollectionChange Inserted;
        public event CollectionChange Removing;
        public event CollectionChange Removed;

        protected override void OnClear()
        {
            if (Clearing != null) Clearing();
        }

        protected override void OnClearComplete()
        {
            if (Cleared != null) Cleared();
        }

        protected override void OnInsert(int index, object value)
        {
            if (Inserting != null) Inserting(index, value);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            if (Inserted != null) Inserted(index, value);
        }

        protected override void OnRemove(int index, object value)
        {
            if (Removing != null) Removing(index, value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (Removed != null) Removed(index, value);
        }

        protected override void OnSet(int index, object oldValue, object newValue)
        {
            OnRemove(index, oldValue);
            OnInsert(index, newValue);
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            OnRemoveComplete(index, oldValue);
            OnInsertComplete(index, newValue);
        }
    }
}
