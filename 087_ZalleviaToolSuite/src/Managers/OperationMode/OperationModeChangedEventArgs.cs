/*
 * An immutable pair of the previous and new mode. It is passed to OperationModeChanged handlers
 * after the manager has already stored the new mode.
 */
using System;

namespace Zallevia.ToolSuite.Managers.OperationMode
{
    public class OperationModeChangedEventArgs : EventArgs
    {
        public OperationMode OldMode { get; }

        public OperationMode NewMode { get; }

        public OperationModeChangedEventArgs( OperationMode oldMode, OperationMode newMode )
        {
            this.OldMode = oldMode;
            this.NewMode = newMode;
        }
    }
}
