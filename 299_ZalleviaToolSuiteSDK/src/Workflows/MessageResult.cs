namespace Zallevia.ToolSuite.SDK.Workflows
{
    /// <summary>
    /// Value type used to choose a message box result for workflows.
    /// </summary>
    public enum MessageResult
    {
        /// <summary>
        /// None comes first, so it is the default value of an unset MessageResult.
        /// </summary>
        None,
        Cancel,
        No,
        Ok,
        Yes
    }
}
