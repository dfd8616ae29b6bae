/*
 * Records ChangeType values in insertion order, duplicates included. It answers whether any
 * recorded change is in a given set, or lies on one side of a threshold by enum ordering.
 */
using System.Collections;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    public class WhatHasChangedList
    {
        private readonly ArrayList _list = new ArrayList();

        public void Add(ChangeType change)
        {
            _list.Add(change);
        }

        /// <summary>
        /// Returns true if any of the given values was recorded, and false when called with no
        /// arguments or when the list is empty.
        /// </summary>
        public bool HasChanged(params ChangeType[] changes)
        {
            foreach (ChangeType change in changes)
            {
                if (_list.Contains(change))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true if at least one recorded change is less than or equal to checkChange by
        /// underlying enum value; it does not require all of them to be.
        /// </summary>
        public bool HasAtMostChanged(ChangeType checkChange)
        {
            foreach (ChangeType axisChange in _list)
            {
                if (axisChange <= checkChange)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Likewise returns true as soon as one recorded change is greater than or equal to
        /// checkChange, and an empty list gives false.
        /// </summary>
        public bool HasAtLeastChanged(ChangeType checkChange)
        {
            foreach (ChangeType axisChange in _list)
            {
                if (axisChange >= checkChange)
                {
                    return true;
                }
            }

            return false;
        }

        public void ClearAxisChanges()
        {
            _list.Clear();
        }
    }
}
