/*
 * Handler for operation mode changes, taking only the changed event arguments.
 */
namespace Zallevia.ToolSuite.Core.Managers.OperationMode
{
    public delegate void OperationModeChangedHandler(OperationModeChangedEventArgs eventArgs);
}
