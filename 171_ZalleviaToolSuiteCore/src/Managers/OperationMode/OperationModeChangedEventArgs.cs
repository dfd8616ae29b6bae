/*
 * Carries the operation mode in force before and after a completed mode change, both fixed when
 * the object is built.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.OperationMode
{
    public class OperationModeChangedEventArgs : EventArgs
    {
        public OperationMode OldMode { get; }

        public OperationMode NewMode { get; }

        public OperationModeChangedEventArgs(OperationMode oldMode, OperationMode newMode)
        {
            OldMode = oldMode;
            NewMode = newMode;
        }
    }
}
