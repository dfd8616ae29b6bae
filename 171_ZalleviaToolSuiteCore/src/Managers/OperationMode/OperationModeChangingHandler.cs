namespace Zallevia.ToolSuite.Core.Managers.OperationMode
{
    /// <summary>
    /// Handler for pending operation mode changes, taking only the changing event arguments.
    /// </summary>
    public delegate void OperationModeChangingHandler(OperationModeChangingEventArgs eventArgs);
}
