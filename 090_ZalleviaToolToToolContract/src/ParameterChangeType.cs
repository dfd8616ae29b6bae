namespace Zallevia.ToolToTool.Contract
{
    /// <summary>
    /// Kinds of change reported in ParameterChangedEventArgs.ChangeType.
    /// </summary>
    public enum ParameterChangeType
    {
        Add,
        Remove,
        Value,
        // The drives logic (066) names a value change ValueChanged
        ValueChanged = Value,
    }
}
