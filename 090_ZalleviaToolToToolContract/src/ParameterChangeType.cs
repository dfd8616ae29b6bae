namespace Zallevia.ToolToTool.Contract
{
    /// <summary>
    /// Kinds of change reported in ParameterChangedEventArgs.ChangeType.
    /// </summary>
    public enum ParameterChangeType
    {
        Add,
        Remove,
        Value
    }
}
