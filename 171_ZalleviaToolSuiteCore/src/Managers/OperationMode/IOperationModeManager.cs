/*
 * Exposes the current operation mode with changing and changed events. SetOperationMode requests a
 * new mode and returns a bool, and SaveOperationMode saves the mode.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ToolSuite.Core.Managers.OperationMode
{
    public interface IOperationModeManager
    {
        event OperationModeChangingHandler OperationModeChanging;

        event OperationModeChangedHandler OperationModeChanged;

        OperationMode OperationMode { get; }

        bool SetOperationMode(OperationMode newMode);

        void SaveOperationMode();
    }
}
