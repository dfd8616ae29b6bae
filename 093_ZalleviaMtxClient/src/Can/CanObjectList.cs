using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.MtxClient.Can
{
    /// <summary>
    ///     Is used to add and retrieve <see cref="CanObject"/>s.
    /// </summary>
    public class CanObjectList : IList<CanObject>
    {
        private readonly List<CanObject> canObjects = new List<CanObject>();

        /// <summary>
        ///     Gets the <see cref="CanObject"/> with the given indices.
        /// </summary>
        /// <param name="index">
        ///     The index of the <see cref="CanObject"/> to get.
        /// </param>
        /// <param name="subIndex">
        ///     The subindex of the <see cref="CanObject"/> to get.
        /// </param>
        public CanObject this[int index, int subIndex]
        {
            get
            {
                // Returns null when nothing matches. Objects with a null Index or SubIndex never
                // match.
                return canObjects.FirstOrDefault(communicationObject => communicationObject.Index == index && communicationObject.SubIndex == subIndex);
            }
        }

        /// <summary>
        ///     Gets the <see cref="CanObject"/> with the given name.
        /// </summary>
        public CanObject this[string name]
        {
            get
            {
                // Names are compared by exact, case-sensitive string equality; returns null when
                // no name matches.
                return canObjects.FirstOrDefault(communicationObject => communicationObject.Name == name);
            }
        }

        /// <inheritdoc />
        public IEnumerator<CanObject> GetEnumerator()
        {
            return canObjects.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <inheritdoc />
        public void Add(CanObject item)
        {
            canObjects.Add(item);
        }

        /// <inheritdoc />
        public void Clear()
        {
            canObjects.Clear();
        }

        /// <inheritdoc />
        public bool Contains(CanObject item)
        {
            return canObjects.Contains(item);
        }

        /// <inheritdoc />
        public void CopyTo(CanObject[] array, int arrayIndex)
        {
            canObjects.CopyTo(array, arrayIndex);
        }

        /// <inheritdoc />
        public bool Remove(CanObject item)
        {
            return canObjects.Remove(item);
        }

        /// <inheritdoc />
        public int Count { get { return canObjects.Count; } }

        /// <inheritdoc />
        public bool IsReadOnly { get { return false; } }

        /// <inheritdoc />
        public int IndexOf(CanObject item)
        {
            return canObjects.IndexOf(item);
        }

        /// <inheritdoc />
        public void Insert(int index, CanObject item)
        {
            canObjects.Insert(index, item);
        }

        /// <inheritdoc />
        public void RemoveAt(int index)
        {
            canObjects.RemoveAt(index);
        }

        /// <inheritdoc />
        CanObject IList<CanObject>.this[int index]
        {
            get { return canObjects[index]; }
            set { canObjects[index] = value; }
        }
    }
}
