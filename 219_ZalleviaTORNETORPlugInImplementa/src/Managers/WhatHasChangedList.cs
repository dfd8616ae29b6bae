/*
 * Collects ChangeType entries in an ArrayList, keeping duplicates and insertion order, and answers
 * each query by scanning the entries. The AtMost and AtLeast checks compare by ChangeType
 * ordering, and ClearAxisChanges empties the whole list.
 */
using System.Collections;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
// ReSharper disable InconsistentNaming

    /// <summary>
    /// The changed list during the disconnected (off line) range is handled here
    /// </summary>
    public class WhatHasChangedList
    {
        private readonly ArrayList list = new ArrayList();

        public void Add(ChangeType change)
        {
            list.Add(change);
        }

        /// <summary>
        /// Returns true on the first argument found in the list; no arguments gives false.
        /// </summary>
        public bool HasChanged(params ChangeType[] changes)
        {
            foreach (ChangeType change in changes)
            {
                if (list.Contains(change))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True if any recorded entry is at most the argument; an empty list gives false, as in
        /// HasAtLeastChanged.
        /// </summary>
        public bool HasAtMostChanged(ChangeType checkChange)
        {
            foreach (ChangeType change in list)
            {
                if (change <= checkChange)
                    return true;
            }
            return false;
        }

        public bool HasAtLeastChanged(ChangeType checkChange)
        {
            foreach (ChangeType change in list)
            {
                if (change >= checkChange)
                    return true;
            }
            return false;
        }

        public void ClearAxisChanges()
        {
            list.Clear();
        }
    }

// ReSharper restore InconsistentNaming
}
