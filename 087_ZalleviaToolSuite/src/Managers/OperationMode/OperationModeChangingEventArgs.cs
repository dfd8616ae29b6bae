/*
 * Event data for a pending mode switch, raised before the manager stores the new mode.
 */
using System;

namespace Zallevia.ToolSuite.Managers.OperationMode
{
    public class OperationModeChangingEventArgs : EventArgs
    {
        public OperationMode OldMode { get; }

        public OperationMode NewMode { get; }

        /// <summary>
        /// Starts false. Setting it to true in any OperationModeChanging handler cancels the
        /// switch.
        /// </summary>
        public bool Handled { get; set; }

        public OperationModeChangingEventArgs(OperationMode oldMode, OperationMode newMode)
        {
            this.OldMode = oldMode;
            this.NewMode = newMode;
            Handled = false;
        }
    }
}
