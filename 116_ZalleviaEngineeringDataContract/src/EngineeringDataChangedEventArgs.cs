/*
 * Event data naming the affected component and whether it was added, deleted or modified.
 */
using System;

namespace Zallevia.EngineeringData.Contract
{
    public class EngineeringDataChangedEventArgs : EventArgs
    {
        public EngineeringDataChangedEventArgs()
        {
        }

        public EngineeringDataChangedEventArgs(Guid componentId, EngineeringDataChangedAction action)
        {
            ComponentId = componentId;
            Action = action;
        }

        public virtual Guid ComponentId { get; set; }
        /// <summary>
        /// Update and ComponentModified are the same value, so a handler receives either one as the
        /// same Action.
        /// </summary>
        public virtual EngineeringDataChangedAction Action { get; set; }
    }
}
