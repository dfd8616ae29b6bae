using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.MtxClient.Mtx
{
    /// <summary>
    ///     Is used to add and retrieve <see cref="MtxObject"/>s.
    /// </summary>
    public class MtxObjectList : IList<MtxObject>
    {
        private readonly List<MtxObject> mtxObjects = new List<MtxObject>();

        /// <summary>
        ///     Gets the <see cref="MtxObject"/> with the given KoObjectNo.
        /// </summary>
        /// <param name="index">
        ///     The KoObjectNo of the <see cref="MtxObject"/> to get.
        /// </param>
        public MtxObject this[int index]
        {
            get
            {
                // This int looks up by KoObject, not by position; a miss returns null.
                return mtxObjects.FirstOrDefault(communicationObject => communicationObject.KoObject == index);
            }
        }

        /// <summary>
        ///     Gets the <see cref="MtxObject"/> with the given name.
        /// </summary>
        public MtxObject this[string name]
        {
            get
            {
                // Names are compared by exact, case-sensitive string equality; returns null when
                // no name matches.
                return mtxObjects.FirstOrDefault(communicationObject => communicationObject.Name == name);
            }
        }

        /// <inheritdoc />
        public IEnumerator<MtxObject> GetEnumerator()
        {
            return mtxObjects.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <inheritdoc />
        public void Add(MtxObject item)
        {
            mtxObjects.Add(item);
        }

        /// <inheritdoc />
        public void Clear()
        {
            mtxObjects.Clear();
        }

        /// <inheritdoc />
        public bool Contains(MtxObject item)
        {
            return mtxObjects.Contains(item);
        }

        /// <inheritdoc />
        public void CopyTo(MtxObject[] array, int arrayIndex)
        {
            mtxObjects.CopyTo(array, arrayIndex);
        }

        /// <inheritdoc />
        public bool Remove(MtxObject item)
        {
            return mtxObjects.Remove(item);
        }

        /// <inheritdoc />
        public int Count { get { return mtxObjects.Count; } }

        /// <inheritdoc />
        public bool IsReadOnly { get { return false; } }

        /// <inheritdoc />
        public int IndexOf(MtxObject item)
        {
            return mtxObjects.IndexOf(item);
        }

        /// <inheritdoc />
        public void Insert(int index, MtxObject item)
        {
            mtxObjects.Insert(index, item);
        }

        /// <inheritdoc />
        public void RemoveAt(int index)
        {
            mtxObjects.RemoveAt(index);
        }

        /// <inheritdoc />
        MtxObject IList<MtxObject>.this[int index]
        {
            get { return mtxObjects[index]; }
            set { mtxObjects[index] = value; }
        }
    }
}
