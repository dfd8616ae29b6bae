/*
 * Event data telling subscribers which kind of change was raised for one component.
 */
using System;

namespace Zallevia.EngineeringData.Contract
{
    public class EngineeringComponentChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves Action at the enum default, NameChanged, until a caller assigns it.
        /// </summary>
        public EngineeringComponentChangedEventArgs()
        {
        }

        public EngineeringComponentChangedEventArgs(EngineeringComponentChangedAction action)
        {
            Action = action;
        }

        public virtual EngineeringComponentChangedAction Action { get; set; }
    }
}
