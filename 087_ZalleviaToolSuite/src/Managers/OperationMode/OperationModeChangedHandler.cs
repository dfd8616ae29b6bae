/*
 * Callback types for OperationModeManager's events. The changing callback can veto a switch
 * through Handled.
 */
namespace Zallevia.ToolSuite.Managers.OperationMode
{
    public delegate void OperationModeChangedHandler(OperationModeChangedEventArgs eventArgs);
        
    public delegate void OperationModeChangingHandler(OperationModeChangingEventArgs eventArgs);
}
