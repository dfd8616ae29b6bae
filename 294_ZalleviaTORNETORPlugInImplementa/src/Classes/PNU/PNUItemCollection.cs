using System;
using System.Collections;
using System.Collections.Generic;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// Collection of PNU items.
    /// </summary>
    public class PNUItemCollection : CollectionBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PNUItemCollection"/> class.
        /// </summary>
        public PNUItemCollection()
        {
        }

        /// <summary>
        /// Gets the <see cref="Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUItem"/> with the specified index.
        /// </summary>
        public PNUItem this[int index]
        {
            get { return (PNUItem)List[index]; }
        }

        /// <summary>
        /// Add a PNUItem.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Add(PNUItem item)
        {
            List.Add(item);
        }

        /// <summary>
        /// Add a range of pnu items.
        /// </summary>
        /// <param name="itemList">The item list.</param>
        public void AddRange(PNUItemCollection itemList)
        {
            // Duplicates are judged by PNUItem.Equals, so PNU and index decide. An item already in
            // the list is kept and the new one is dropped.
            foreach (PNUItem newItem in itemList)
            {
                if (!List.Contains(newItem))
                {
                    List.Add(newItem);
                }
            }
        }

        /// <summary>
        /// Gets an item using the passed properties
        /// </summary>
        /// <param name="pnu">The pnu.</param>
        /// <param name="index">The index.</param>
        /// <returns>The item found in the list.</returns>
        public PNUItem GetItemById(int pnu, int index)
        {
            // Linear search that returns the first match in list order.
            foreach (PNUItem item in List)
            {
                if (item.PNU == pnu && item.Index == index)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has items.
        /// </summary>
        /// <value><c>true</c> if this instance has items; otherwise, <c>false</c>.</value>
        public bool HasItems
        {
            get
            {
                return List.Count > 0;
            }
        }

        /// <summary>
        /// Sorts this instance.
        /// </summary>
        public void Sort()
        {
            // Sorts InnerList directly, so CollectionBase's OnInsert and OnRemove hooks are not
            // called.
            this.InnerList.Sort();
        }

        /// <summary>
        /// Inserts an element into the <see cref="T:System.Collections.Generic.IList`1" /> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which <paramref name="item" /> should be inserted.</param>
        /// <param name="item">The object to insert into the <see cref="T:System.Collections.Generic.IList`1" />.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// <paramref name="index" /> is not a valid index in the <see cref="T:System.Collections.Generic.IList`1" />.</exception>
        ///   
        /// <exception cref="T:System.NotSupportedException">
        /// The <see cref="T:System.Collections.Generic.IList`1" /> is read-only.</exception>
        public void Insert(int index, PNUItem item)
        {
            List.Insert(index, item);
        }

        /// <summary>
        /// Removes the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Remove(PNUItem item)
        {
            // Removes only the first item equal by PNU and index.
            List.Remove(item);
        }
    }
}
