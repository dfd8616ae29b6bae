/*
 * Carries the old and proposed operation modes to handlers before a change, together with a
 * settable flag that starts as false.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.OperationMode
{
    public class OperationModeChangingEventArgs : EventArgs
    {
        public OperationMode OldMode { get; }

        public OperationMode NewMode { get; }

        /// <summary>
        /// A handler sets this to true to veto the change.
        /// </summary>
        public bool Handled { get; set; }

        public OperationModeChangingEventArgs(OperationMode oldMode, OperationMode newMode)
        {
            OldMode = oldMode;
            NewMode = newMode;
            Handled = false;
        }
    }
}
